/*
 * Wraps a Resources dictionary and looks up each resource by category and name through Entry,
 * which returns null when either the category subdictionary or the name is missing. Fonts are
 * cached by name after their first successful load. Every other getter builds a new wrapper object
 * on each call. Graphics states receive the static LoadFont, so fonts they load go through the
 * same loader but not through the per-name cache.
 */
using System.Collections.Generic;
using ColorSpaceKeys;
using ColorSpaces;
using DictionaryTypes;
using ExtGStates;
using KeyModels;
using ObjectTypes;
using Shadings;
using XObjects;

namespace ResourceModels
{
    /// <summary>
    /// The Resources dictionary of a page or form: looks up fonts, XObjects, patterns, shadings,
    /// graphics states and colour spaces by name; a missing name gives null. Each font is loaded
    /// once.
    /// </summary>
    internal class ResourceDictionary
    {
        private readonly DictionaryObject dictionary;
        /// <summary>
        /// Keyed by resource name; it holds only fonts that were found and loaded.
        /// </summary>
        private readonly Dictionary<CMapOperator, FontProgramBase> fonts = new Dictionary<CMapOperator, FontProgramBase>();

        public ResourceDictionary(DictionaryObject dictionary)
        {
            // An empty dictionary stands in for null, so every getter then returns null rather
            // than throwing.
            this.dictionary = dictionary ?? new DictionaryObject();
        }

        public DictionaryObject GetDictionary() => dictionary;

        public FontProgramBase GetFont(CMapOperator name)
        {
            if (!fonts.TryGetValue(name, out FontProgramBase font))
            {
                DictionaryObject fontDictionary = Entry(CMapOperator.Font, name)?.AsDictionary();
                // A missing font is not cached, so a later call for the same name looks it up
                // again.
                if (fontDictionary == null)
                    return null;
                font = LoadFont(fontDictionary);
                fonts[name] = font;
            }
            return font;
        }

        public XObjectResource GetXObject(CMapOperator name)
        {
            PdfObject xObject = Entry(CMapOperator.XObject, name);
            return xObject == null ? null : new XObjectResource(xObject.AsStream());
        }

        public PatternResource GetPattern(CMapOperator name)
        {
            PdfObject pattern = Entry(CMapOperator.Pattern, name);
            return pattern == null ? null : new PatternResource(pattern);
        }

        public Shading GetShading(CMapOperator name)
        {
            PdfObject shading = Entry(CMapOperator.Shading, name);
            return shading == null ? null : new Shading(shading);
        }

        public ExtGStateParameters GetGraphicsState(CMapOperator name)
        {
            DictionaryObject state = Entry(CMapOperator.ExtGState, name)?.AsDictionary();
            // LoadFont is handed over as a delegate so the graphics state loads fonts the same way
            // GetFont does, though outside this instance's cache.
            return state == null ? null : new ExtGStateParameters(state, LoadFont);
        }

        public ColorSpace GetColorSpace(CMapOperator name)
        {
            PdfObject colorSpace = Entry(CMapOperator.ColorSpace, name);
            return colorSpace == null ? null : ColorSpace.FromKey(ColorSpaceKey.CreateFromPOS(colorSpace));
        }

        /// <summary>
        /// A named property list of the Properties category, for BDC and DP.
        /// </summary>
        public DictionaryObject GetProperties(CMapOperator name) => Entry(CMapOperator.Properties, name)?.AsDictionary();

        private static FontProgramBase LoadFont(DictionaryObject font) => FontProgramBase.FromPdFont(PdFont.CreateFromPOS(font));

        /// <summary>
        /// The lookup takes two levels, first the category subdictionary and then the name inside
        /// it; if either is missing, the result is null.
        /// </summary>
        private PdfObject Entry(CMapOperator category, CMapOperator name) => dictionary.LookupDictionary(category)?.Get(name);
    }
}
