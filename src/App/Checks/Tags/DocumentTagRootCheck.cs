using Checks.Tagging;
using PageContent = ContentRoots.PageContent;

namespace App.Checks.Tags
{
    class DocumentTagRootCheck : TagRoleVisitor
    {
        // Role01 is the Document: the roles follow the standard structure types' order (grouping Role01-12: Document, Part, Art, Sect, Div, ...); PartTagCheck wants it as a Part's parent.
        public DocumentTagRootCheck() : base(App.Roles.RoleName.Role01) { }

        /// <summary>
        /// An element passes only if its parent is the page content, that is, it sits at the top of
        /// the tree; anything nested fails.
        /// </summary>
        protected override void VisitStructureElement(ElementTypes.StructureElement structureElement)
        {
            if (structureElement.Parent is PageContent)
            {
                Success();
                return;
            }

            FailTag(structureElement, FENREZA.Matterhorn.Properties.Resources.CheckFailDocumentTagIsRoot);
        }

        public override string Id => ResourceKeys.StringLookup.GetMessage(-1338279430 ^ -1338493328);

        public override string Caption => FENREZA.Matterhorn.Properties.Resources.CheckCaptionDocumentTag;

        public override uint UAWeight => 2;
    }
}
