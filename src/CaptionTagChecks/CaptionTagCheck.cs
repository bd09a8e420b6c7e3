namespace CaptionTagChecks {
    using FENREZA.Matterhorn;
    using FENREZA.Matterhorn.Properties;



    /// <summary>
    /// Checks where each caption element sits: under a container by its position, and elsewhere by
    /// the type of its parent.
    /// </summary>
    internal class CaptionTagCheck : Checks.Tagging.TagRoleVisitor
    {
        // Role07 is the caption: CheckCaptionPosition looks for a Role07 first or last child of the table (Role25).
        public CaptionTagCheck() : base(App.Roles.RoleName.Role07) { }

        #region ID
        public override string Id
        {
            get { return ResourceKeys.StringLookup.GetMessage(1795043136 ^ 1794991240); }
        }
        #endregion

        #region Caption
        public override string Caption
        {
            get { return Resources.CheckCaptionCaptionTag; }
        }
        #endregion

        #region UAWeight
        public override uint UAWeight
        {
            // Twice the base default weight of 1.
            get { return 2; }
        }
        #endregion

        #region PdfTextParser Event-Handler
        protected override void VisitStructureElement(ElementTypes.StructureElement structureElement)
        {
#region Method

            // The parent is resolved through the role map.
            ElementTypes.StructureElement parentStructureElement = TagUtilsWrapper.GetParent(structureElement, PdfRoleMap);

            // A caption with no parent gets a warning, not a failure.
            if (parentStructureElement == null)
            {
                OnRuleApplies(structureElement, Resources.CheckWarnCaptionTagAsRoot);
                return;
            }

            string parentStructureElementType = TagUtilsWrapper.GetStandardType(parentStructureElement, PdfRoleMap);

            // A parent with no standard type is neither passed nor reported.
            if (parentStructureElementType == null)
            {
                return;
            }

            // Only containers go on to the position test, so only here can a caption fail.
            if (TagUtilsWrapper.IsCaptionContainer(parentStructureElementType))
            {
                CheckCaptionPosition(parentStructureElementType, parentStructureElement, structureElement);
                return;
            }

            if (TagUtilsWrapper.IsInlineType(parentStructureElementType))
            {
                // An inline parent gets a warning only.
                OnRuleApplies(structureElement, Resources.CheckWarnCaptionInappropriateUse);
                return;
            }

            if (TagUtilsWrapper.IsGroupingType(parentStructureElementType))
            {
                // Under a grouping parent with Inline placement nothing is recorded. Any other
                // placement, including none at all, gives a warning.
                LayoutAttributes.PlacementMode? placement = UtilFunctions.GetPlacement(parentStructureElement);

                if (placement == LayoutAttributes.PlacementMode.Inline)
                {
                    return;
                }

                OnRuleApplies(structureElement, Resources.CheckWarnCaptionInappropriateUse);
            } else
            {
                // Any other parent type counts as a pass.
                OnRuleApplies();
            }

#endregion
        }
        #endregion

        #region Method
        private void CheckCaptionPosition(string parentStructureElementType, ElementTypes.StructureElement parentStructureElement, ElementTypes.StructureElement structureElement)
        {
            if (App.Roles.RoleName.Role25.Matches(parentStructureElementType))
            {
                ElementTypes.StructureElement tablePreviousTableRow = TagUtilsWrapper.GetFirstChild(parentStructureElement, PdfRoleMap);
                ElementTypes.StructureElement tableNextTableRow = TagUtilsWrapper.GetLastChild(parentStructureElement, PdfRoleMap);

                bool isPreviousTableRowValid = tablePreviousTableRow != null && App.Roles.RoleName.Role07.Matches(TagUtilsWrapper.GetStandardType(tablePreviousTableRow, PdfRoleMap));
                bool isNextTableRowValid = tableNextTableRow != null && App.Roles.RoleName.Role07.Matches(TagUtilsWrapper.GetStandardType(tableNextTableRow, PdfRoleMap));

                // Passes only when exactly one end of the table is a caption and this element is
                // that end. Example: with captions as both the first and the last child, true ^
                // true is false, so each of them fails.
                if (isPreviousTableRowValid ^ isNextTableRowValid && (ReferenceEquals(tablePreviousTableRow, structureElement) || ReferenceEquals(tableNextTableRow, structureElement)))
                {
                    OnRuleApplies();
                    return;
                }
            } else if (App.Roles.RoleName.Role21.Matches(parentStructureElementType) || App.Roles.RoleName.List.Matches(parentStructureElementType))
            {
                // Under Role21 or List the caption has to be the first child.
                if (ReferenceEquals(TagUtilsWrapper.GetFirstChild(parentStructureElement, PdfRoleMap), structureElement))
                {
                    OnRuleApplies();
                    return;
                }
            }

            // Every container case that does not pass ends here, including container types other
            // than Role25, Role21 and List.
            OnRuleViolated(structureElement, Resources.CheckFailCaptionTagInvalidSyntax);
        }
        #endregion
    }
}
