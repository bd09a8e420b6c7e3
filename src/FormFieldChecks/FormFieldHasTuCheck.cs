/*
 * Passes or fails each form field on whether it has a TU entry, but asks for TU only where
 * UtilFunctions.RequiresAlternateName says the field needs one.
 */
using FENREZA.Matterhorn.Properties;
using Checks;
using FormFields;
using System.Globalization;
using System;

namespace FormFieldChecks
{
    internal class FormFieldHasTuCheck : PdfCheckBase
    {
        public override string Id
        {
            get
            {
                return ResourceKeys.StringLookup.GetMessage(1299142349 ^ 1298925377);
            }
        }

        public override string Caption
        {
            get
            {
                return Resources.CheckCaptionFormFieldHasTUKey;
            }
        }

        public override uint UAWeight
        {
            get
            {
                return 1U;
            }
        }

        public override void OnField(FormField field)
        {
            // Exclusion is tested first, so an excluded field passes even when it has no TU.
            if (UtilFunctions.IsCheckExcluded(field))
            {
                base.Pass();
            }
            else
            {
                bool hasUAKeyInPdfUAFields = UtilFunctions.RequiresAlternateName(field);
                // Example: a field that needs an alternate name and has TU null fails, while a
                // field that needs none passes whatever TU holds.
                if (!hasUAKeyInPdfUAFields || field.TU != null)
                {
                    base.Pass();
                }
                else
                {
                    // The invariant culture keeps the message layout the same on any locale; the
                    // message is filled with field.T and the field itself.
                    this.Fail(field, string.Format(CultureInfo.InvariantCulture, Resources.CheckFailFormFieldHasTUKey, field.T, field));
                }
            }
        }
    }
}
