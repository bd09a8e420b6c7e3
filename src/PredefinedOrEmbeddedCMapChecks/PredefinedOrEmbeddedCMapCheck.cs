/*
 * Checks each font once to see whether its Encoding2 entry names a predefined CMap or holds an
 * embedded stream. For every text element, the font comes from the element's text state. The check
 * skips the font if iac4Eiaqjpo returns false or if checkedFonts already holds it. A missing entry
 * fails. A name is looked up in PredefinedCMapRegistry, a stream passes, and any other object type
 * ends with no result.
 */
using System.Collections.Generic;
using Document.Names;
using TextElements;
using KeyModels;
using ObjectTypes;
using PdfStreams;
using Checks;

namespace PredefinedOrEmbeddedCMapChecks
{
    class PredefinedOrEmbeddedCMapCheck : PdfCheckBase
    {
        /// <summary>
        /// Shared across all OnText calls and filled in the finally block, so each font is judged
        /// only once, even when its first check returns early or throws.
        /// </summary>
        private readonly List<FontProgramBase> checkedFonts = new List<FontProgramBase>();

        public override void OnText(ColoredElement element)
        {
            FontProgramBase font = element.TextState().Font;

            if (!font.iac4Eiaqjpo())
            {
                return;
            }

            if (checkedFonts.Contains(font))
            {
                return;
            }

            try
            {
                PdfObject encoding = font.GetFontObject().GetPdfObject().Get(CMapOperator.Encoding2);
                // A font with no Encoding2 entry at all counts as a failure, not as an ignored
                // case.
                if (encoding == null)
                {
                    Fail(element, FENREZA.Matterhorn.Properties.Resources.CheckFailCMapPredefinedOrEmbedded);
                    return;
                }

                NameObject nameEncoding = encoding as NameObject;

                if (nameEncoding != null)
                {
                    // A name whose Symbol is NotSet or Undefined gets neither pass nor fail, yet
                    // still returns below, so it is never treated as a stream.
                    if (nameEncoding.Symbol != CMapOperator.NotSet && nameEncoding.Symbol != CMapOperator.Undefined)
                    {
                        if (PredefinedCMapRegistry.Lookup(nameEncoding.Name).HasValue)
                        {
                            Pass();
                        }
                        else
                        {
                            Fail(element, FENREZA.Matterhorn.Properties.Resources.CheckFailCMapPredefinedOrEmbedded);
                        }
                    }

                    return;
                }

                //OK if CMap is an embedded stream
                if (encoding is PdfStream)
                {
                    // Only a stream passes here; an array, number or other object falls through
                    // with no result and is still recorded as checked.
                    Pass();
                }
            }
            catch
            {
            }
            finally
            {
                // This runs after every return and after a swallowed exception, so a font whose
                // lookup threw is never checked again.
                checkedFonts.Add(font);
            }
        }

        public override string Id
        {
            get
            {
                return "7.20.3.3-2";
            }
        }

        public override string Caption
        {
            get
            {
                return FENREZA.Matterhorn.Properties.Resources.CheckCaptionCMapPredefinedOrEmbedded;
            }
        }

        public override uint UAWeight
        {
            get
            {
                return 3;
            }
        }
    }
}
