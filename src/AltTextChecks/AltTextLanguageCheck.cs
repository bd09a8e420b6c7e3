/*
 * Reports, for each structure element and each marked-content item that carries alternate text
 * outside an artifact, whether a language covers it. A language covers it when the document
 * declares one or when the tracked content state has one. The constructor turns on artifact and
 * language tracking, and both handlers read it through InsideManager. Each handler calls the base
 * handler on every path before it reports a result.
 */
namespace AltTextChecks {
    using FENREZA.Matterhorn;
    using FENREZA.Matterhorn.Properties;



    internal class AltTextLanguageCheck : Checks.PdfCheckBase
    {
        #region ID
        public override string Id
        {
            get { return ResourceKeys.StringLookup.GetMessage(-176909953 << 5 ^ -1366203126); }
        }
        #endregion

        #region Caption
        public override string Caption
        {
            get { return Resources.CheckCaptionAltTextHasLanguage; }
        }
        #endregion

        #region UAWeight
        public override uint UAWeight
        {
            get { return 2; }
        }
        #endregion

        #region Constructor
        public AltTextLanguageCheck()
        {
            // Selects the artifact and language tracking that the handlers below query through
            // InsideManager.
            InsideManager.SetMarkedContentState(Checks.InsideTracker.Region.ArtifactAndLanguage);
        }
        #endregion

        #region PdfTextParser Event-Handler
        public override void OnStructureElementStart(ElementTypes.StructureElement structureElement)
        {
#region Method

            // An element without Alt, or one inside an artifact, is only passed to the base
            // handler and neither passes nor fails.
            if (structureElement.GetAlt() == null || InsideManager.GetElementState().IsArtifact())
            {
                base.OnStructureElementStart(structureElement);
                return;
            }

            base.OnStructureElementStart(structureElement);

            // A document-level language satisfies every element; otherwise the tracked state must
            // carry one, or the element is reported with the failure message.
            if (UtilFunctions.HasDocumentLanguage(CurrentDocument) || InsideManager.GetElementState().HasLanguage())
            {
                OnRuleApplies();
            } else
            {
                OnRuleViolated(structureElement, Resources.CheckFailAltTextHasLanguage);
            }

#endregion
        }

        public override void OnMarkedContentStart(PageItems.PageItem markedContent)
        {
#region Method

            // Same rule for marked content, taking Alt from its attribute set and reading the
            // marked-content state instead of the element state.
            if (markedContent.GetAttributeSet().Alt == null || InsideManager.MarkedContent.IsArtifact())
            {
                base.OnMarkedContentStart(markedContent);
                return;
            }

            base.OnMarkedContentStart(markedContent);

            if (UtilFunctions.HasDocumentLanguage(CurrentDocument) || InsideManager.MarkedContent.HasLanguage())
            {
                OnRuleApplies();
            } else
            {
                OnRuleViolated(markedContent, Resources.CheckFailAltTextHasLanguage);
            }

#endregion
        }
        #endregion
    }
}
