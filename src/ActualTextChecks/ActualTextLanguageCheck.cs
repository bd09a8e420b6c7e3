/*
 * A PDF/UA check that every piece of actual text, on a structure element or on marked content, has
 * a language in force: either the document's language or one held in the tracked state of what it
 * is inside. The constructor asks the shared inside-tracker to follow artifact and language state,
 * and both handlers query that state. Items without actual text, and items inside artifacts,
 * produce no result. Each handler calls the base implementation on both paths.
 */
namespace ActualTextChecks {
    using FENREZA.Matterhorn;
    using FENREZA.Matterhorn.Properties;



    internal class ActualTextLanguageCheck : Checks.PdfCheckBase
    {
        #region ID
        public override string Id
        {
            get { return ResourceKeys.StringLookup.GetMessage(-1498671062 ^ -1498459498); }
        }
        #endregion

        #region Caption
        public override string Caption
        {
            get { return Resources.CheckCaptionActualTextHasLanguage; }
        }
        #endregion

        #region UAWeight
        public override uint UAWeight
        {
            get { return 2; }
        }
        #endregion

        #region Constructor
        public ActualTextLanguageCheck()
        {
            // Without this, the artifact and language state read by both handlers would not be
            // tracked.
            InsideManager.SetMarkedContentState(Checks.InsideTracker.Region.ArtifactAndLanguage);
        }
        #endregion

        #region PdfTextParser Event-Handler
        public override void OnStructureElementStart(ElementTypes.StructureElement structureElement)
        {
#region Method

            if (structureElement.ActualText == null || InsideManager.GetElementState().IsArtifact())
            {
                base.OnStructureElementStart(structureElement);
                return;
            }

            base.OnStructureElementStart(structureElement);

            // A document language satisfies every item; otherwise the element state must carry a
            // language.
            if (UtilFunctions.HasDocumentLanguage(CurrentDocument) || InsideManager.GetElementState().HasLanguage())
            {
                OnRuleApplies();
            } else
            {
                OnRuleViolated(structureElement, Resources.CheckFailActualTextHasLanguage);
            }

#endregion
        }

        public override void OnMarkedContentStart(PageItems.PageItem markedContent)
        {
#region Method

            if (markedContent.GetAttributeSet().ActualText == null || InsideManager.MarkedContent.IsArtifact())
            {
                base.OnMarkedContentStart(markedContent);
                return;
            }

            base.OnMarkedContentStart(markedContent);

            // The same test as for structure elements, read from the marked-content state instead.
            if (UtilFunctions.HasDocumentLanguage(CurrentDocument) || InsideManager.MarkedContent.HasLanguage())
            {
                OnRuleApplies();
            } else
            {
                OnRuleViolated(markedContent, Resources.CheckFailActualTextHasLanguage);
            }

#endregion
        }
        #endregion
    }
}
