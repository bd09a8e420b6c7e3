/*
 * Configures AnnotationTypeCheckBase for Link annotations and Role38 and passes it two failure
 * messages. The base class does all the checking; this class supplies only the identifier, caption
 * and a weight of 3.
 */
using AnnotationTypeChecks;

namespace LinkAnnotationsChecks
{
	internal class LinkAnnotationsCheck : AnnotationTypeCheckBase
	{
		// Role38 is the link tag (LinkTagCheck): a visible link annotation must sit in it.
		public LinkAnnotationsCheck() : base(global::FENREZA.Matterhorn.Properties.Resources.CheckFailLinkAnnotationsInLinkTag, global::FENREZA.Matterhorn.Properties.Resources.CheckFailLinkAnnotationsInLinkTag2, App.Roles.RoleName.Role38, AnnotationKinds.AnnotationType.Link) { }

		public override string Id
		{
			get
			{
				return ResourceKeys.StringLookup.GetMessage(unchecked(978487190 + 543240757) ^ 1521543885);
			}
		}

		public override string Caption
		{
			get
			{
				return global::FENREZA.Matterhorn.Properties.Resources.CheckCaptionLinkAnnotationsInLinkTag;
			}
		}

		public override uint UAWeight
		{
			get
			{
				return 3U;
			}
		}
	}
}
