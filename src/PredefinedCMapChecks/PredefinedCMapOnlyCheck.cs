/*
 * Checks each font once to see whether the stream under its Encoding2 entry refers, through its
 * UseCMap entry, only to a predefined CMap. For every text element, the font comes from the
 * element's text state. The check skips the font if iac4Eiaqjpo returns false or if the font was
 * already handled. If the stream or its UseCMap entry is missing, the check ends with no result. A
 * UseCMap value that is not a name, or a name that PredefinedCMapRegistry does not know, fails; a
 * known name passes.
 */
using System.Collections.Generic;
using Document.Names;
using TextElements;
using KeyModels;
using ObjectTypes;
using PdfStreams;
using Checks;

namespace PredefinedCMapChecks
{
    class PredefinedCMapOnlyCheck : PdfCheckBase
    {
        /// <summary>
        /// Holds the fonts already judged and is shared across all OnText calls, so each font gives
        /// at most one pass or fail, on its first text element.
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
                // If Encoding2 holds something other than a stream, such as a name, the as cast
                // yields null and the check treats it like a missing entry.
                PdfStream source = font.GetFontObject().GetPdfObject().Get(CMapOperator.Encoding2) as PdfStream;

                if (source == null)
                {
                    return;
                }

                PdfObject encoding = source.GetDictionary().Get(CMapOperator.UseCMap);
                if (encoding == null)
                {
                    return;
                }

                // A UseCMap entry that is present but not a name, for example an embedded stream,
                // fails here without being inspected further.
                NameObject nameEncoding = encoding as NameObject;
                if (nameEncoding == null)
                {
                    Fail(element, FENREZA.Matterhorn.Properties.Resources.CheckFailCMapOnlyReferencesToPredefinedCMaps);
                    return;
                }

                if (!PredefinedCMapRegistry.Lookup(nameEncoding.Name).HasValue)
                {
                    Fail(element, FENREZA.Matterhorn.Properties.Resources.CheckFailCMapOnlyReferencesToPredefinedCMaps);
                    return;
                }

                Pass();
            }
            catch
            {
            }
            finally
            {
                // This runs after every early return and after any exception the empty catch
                // swallows, so a font that threw gets no result and is not retried on later text.
                checkedFonts.Add(font);
            }
        }

        public override string Id
        {
            get
            {
                return "7.20.3.3-1";
            }
        }

        public override string Caption
        {
            get
            {
                return FENREZA.Matterhorn.Properties.Resources.CheckCaptionCMapOnlyReferencesToPredefinedCMaps;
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
