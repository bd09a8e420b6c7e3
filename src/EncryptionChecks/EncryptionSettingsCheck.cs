/*
 * A document-level check that decides whether the document's encryption settings still permit use
 * by assistive technology. All of its work happens once, in OnDocumentStart, from the decryption
 * context of the current document; AllowsAccessibility alone picks between passing and failing the
 * rule.
 */
namespace EncryptionChecks {
    using FENREZA.Matterhorn;
    using FENREZA.Matterhorn.Properties;


    internal class EncryptionSettingsCheck : Checks.PdfCheckBase
    {
        #region ID
        public override string Id
        {
            get { return ResourceKeys.StringLookup.GetMessage(1365550993 ^ 1365765395); }
        }
        #endregion

        #region Caption
        public override string Caption
        {
            get { return Resources.CheckCaptionAccessibleEncyptionSettings; }
        }
        #endregion

        #region UAWeight
        public override uint UAWeight
        {
            get { return 5; }
        }
        #endregion

        #region PdfTextParser Event-Handler
        public override void OnDocumentStart()
        {
#region Method

            Security.DecryptionContext accessibleEncryptionSettings = UtilFunctions.GetDecryptionContext(CurrentDocument);

            // A null context ends the check before OnRuleApplies or OnRuleViolated is called, so
            // no outcome is recorded for the document.
            if (accessibleEncryptionSettings == null)
            {
                return;
            }

            if (accessibleEncryptionSettings.AllowsAccessibility())
            {
                OnRuleApplies();
            } else
            {
                OnRuleViolated(Resources.CheckFailAccessibleEncyptionSettings, -1, null, null);
            }

#endregion
        }
        #endregion
    }
}
