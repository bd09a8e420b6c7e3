/*
 * Writes markup into the shared builders sb and textBuilder using strings fetched from
 * StringLookup. write_text rewrites three substrings of the input, then wraps the result in a tag
 * with one class through open_tag and close_tag. HtmlWriter gathers fragments under integer slots
 * so that text can be placed ahead of time and joined in slot order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WELRENIX.Properties;
using StringLookup = ResourceKeys.StringLookup;

namespace PdfTagExport
{
    internal partial class TaggedPdfExporter
    {
        void write_text(string text)
        {
            // Replacements run in order, so later ones also see text produced by earlier ones; the
            // third puts the resource tooltip between two lookup strings.
            textBuilder.Clear().Append(text)
                .Replace(StringLookup.GetMessage(-392512513 + 1865958121 ^ 1473445264), StringLookup.GetMessage(1299142349 ^ 1299172379))
                .Replace(StringLookup.GetMessage(-(-1471515619) ^ 1471484161), StringLookup.GetMessage(-(1767453179) ^ -1767484179))
                .Replace(StringLookup.GetMessage(~-1876863996 ^ 1876832527), string.Concat(StringLookup.GetMessage(2076390308 ^ 2076420446), Resources.ScreenReaderPreview_SoftHyphenTooltip, StringLookup.GetMessage(-455327446 ^ -455288214)));
            open_tag(StringLookup.GetMessage(899363975 ^ 899395559), new string[] { StringLookup.GetMessage(1029908452 + 410105151 ^ 1439974991) });
            sb.Append(textBuilder.ToString());
            close_tag(StringLookup.GetMessage(-1951294378 ^ -1951332554));
        }

        void open_tag(string tag, params string[] classes)
        {
            sb.Append(StringLookup.GetMessage(-2110931510 ^ -2110931278)).Append(tag);
            // A params call with no arguments passes an empty array, not null, so the class
            // wrapper is still written with nothing inside it; only an explicit null skips it.
            if (classes != null)
            {
                lock (classBuilder)
                {
                    classBuilder.Clear().Append(StringLookup.GetMessage(1115821153 ^ -919045760 ^ -1950681487));
                    // Class strings are appended exactly as given, with nothing added between
                    // them.
                    foreach (string c in classes)
                        classBuilder.Append(c);
                    classBuilder.Append(StringLookup.GetMessage(-642219878 ^ -642212714));
                    sb.Append(classBuilder.ToString());
                }
            }
            sb.Append(StringLookup.GetMessage(899363975 ^ 899395173));
        }

        void close_tag(string tag)
        {
            sb.Append(StringLookup.GetMessage(136517628 ^ 136547416)).Append(tag).Append(StringLookup.GetMessage(unchecked(-1975348383 - 1975648920) ^ 343935531));
        }

        void Tag(string tag, params string[] classes)
        {
            // The closing tag follows at once, so the element has no content.
            open_tag(tag, classes);
            close_tag(tag);
        }

        class HtmlWriter
        {
            int current = 0;
            /// <summary>
            /// Returns the current slot and moves past offset slots; with current at 0,
            /// AllocateIndex(3) returns 0 and leaves 3, so slots 0 to 2 stay free for InsertAt.
            /// </summary>
            public int AllocateIndex(int offset = 1)
            {
                var f = current;
                current += offset;
                return f;
            }

            public HtmlWriter Append(string x)
            {
                return InsertAt(AllocateIndex(1), x);
            }

            public HtmlWriter InsertAt(int i, string x)
            {
                // Dictionary Add throws if slot i is already used.
                sb.Add(i, x.Replace(StringLookup.GetMessage(627685273 ^ 627643673), StringLookup.GetMessage(unchecked(-575197598 + -1960064289) ^ 1759699463)));
                return this;
            }

            public string Concat()
            {
                // The SortedDictionary gives ascending slot order, whatever order the inserts came
                // in.
                return String.Join("", sb.Select(pair => pair.Value));
            }

            readonly SortedDictionary<int, string> sb = new SortedDictionary<int, string>();
        }
    }
}
