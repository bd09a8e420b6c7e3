/*
 * Fails a structure tree that uses both Role13 elements and elements with a heading type, and
 * passes it otherwise. OnStructureElementStart sets two flags as elements are walked, and
 * OnStructureEnd turns them into one result.
 */
using App.Roles;
using Checks;

namespace HeadingStructureMixChecks
{
	internal class HeadingStructureMixCheck : PdfCheckBase
	{
		private bool headingRoleFound;

		private bool headingTagFound;

		private ElementTypes.StructureElement lastHeadingElement;

		public override void OnStructureElementStart(ElementTypes.StructureElement element)
		{
			base.OnStructureElementStart(element);
			// Once both flags are set the outcome cannot change, so later elements are skipped and
			// lastHeadingElement stays on the element that completed the pair.
			if (!(this.headingRoleFound && this.headingTagFound))
			{
				string type = TagUtilsWrapper.GetStandardType(element, this.PdfRoleMap);
				if (RoleName.Role13.Matches(type))
				{
					this.headingRoleFound = true;
					this.lastHeadingElement = element;
				}
				// This is not an else branch: one element can set both flags at once, and it then
				// becomes the element reported in the failure.
				if (TagUtilsWrapper.GetHeadingType(element, this.PdfRoleMap) != null)
				{
					this.headingTagFound = true;
					this.lastHeadingElement = element;
				}
			}
		}

		public override void OnStructureEnd(StructureTrees.IStructureTree tree)
		{
			if (!this.headingRoleFound || !this.headingTagFound)
			{
				this.Pass();
			}
			else
			{
				this.Fail(this.lastHeadingElement, global::FENREZA.Matterhorn.Properties.Resources.CheckFailCaptionHeadingStructureTypesNotMixed);
			}
		}

		public override string Id
		{
			get
			{
				return ResourceKeys.StringLookup.GetMessage(unchecked(1062356848 - -734201445) ^ 1796611921);
			}
		}

		public override string Caption
		{
			get
			{
				return global::FENREZA.Matterhorn.Properties.Resources.CheckSetCaptionHeadingStructureTypesNotMixed;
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
