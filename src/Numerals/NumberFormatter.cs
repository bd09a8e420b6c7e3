/*
 * Turns a zero-based page index into a display label, using page-number ranges keyed by their
 * starting index. Format picks the range whose start is the greatest key not above the index. It
 * then builds the label from that range's dictionary: an evaluated prefix, a number counted from
 * the range's Start value, and a style that selects decimal, Roman or letter digits through
 * ToRoman and ToLetters. Without a range dictionary the label is the one-based page number.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using ParentTreeModel;
using NameTypes = Document.Names;
using Reference = ReferenceModels.Reference;

namespace Numerals
{
    class NumberFormatter : ComponentBase
    {
        /// <summary>
        /// Z sits at index zero so that value % 26 in ToLetters maps every multiple of 26 to Z, and
        /// 1 through 25 to A through Y.
        /// </summary>
        private static readonly char[] Letters = "ZABCDEFGHIJKLMNOPQRSTUVWXY".ToCharArray();

        /// <summary>
        /// Reuses the document's cached-object slot: the formatter is built and stored only when
        /// the slot is empty, and the stored object is cast back on every call.
        /// </summary>
        internal static NumberFormatter Instance(Documents.DocumentModel document)
        {
            if (document.GetCachedObject() == null)
            {
                document.SetCachedObject(new NumberFormatter(document));
            }
            return (NumberFormatter)document.GetCachedObject();
        }
        private NumberFormatter(Documents.DocumentModel document) : base(document)
        {
        }
        public string Format(int pageIndex)
        {
            // The scan keeps the last key not above pageIndex and stops at the first larger one,
            // so it relies on GetKeys returning keys in ascending order; rangeStart stays 0 when
            // no key qualifies.
            List<int> keys = GetKeys();
            int rangeStart = 0;
            foreach (int key in keys)
            {
                if (key > pageIndex)
                {
                    break;
                }
                rangeStart = key;
            }
            // When no key matched, the entry for start 0 is the one tried.
            ObjectTypes.PdfObject entry = GetEntry(rangeStart);
            if (entry != null && entry.IsDictionary())
            {
                string prefix = "";
                // The number is the offset within the range plus the range's first value. For keys
                // 0 and 4 and pageIndex 6, rangeStart is 4 and the offset is 2; with Start 10 the
                // result is 12, and with no numeric Start it is 3.
                int number = pageIndex - rangeStart;
                DictionaryTypes.DictionaryObject range = entry as DictionaryTypes.DictionaryObject;
                ObjectTypes.PdfObject prefixObject = range.Get(KeyModels.CMapOperator.Prefix);
                if (prefixObject != null && prefixObject.IsString())
                {
                    // The prefix string's raw value is parsed as a reference and evaluated, and
                    // the evaluator's text becomes the prefix; a missing or non-string prefix
                    // leaves it empty.
                    Reference reference = Reference.CreateFromPOS(prefixObject.GetRawValue());
                    Evaluation.Evaluator evaluator = Evaluation.Evaluator.Create(reference);
                    prefix = evaluator.GetText();
                }
                ObjectTypes.PdfObject startObject = range.Get(KeyModels.CMapOperator.Start);
                if (startObject != null && startObject.IsNumber())
                {
                    number += startObject.AsNumber().IntValue();
                }
                else
                {
                    // Without a numeric Start entry, numbering begins at 1.
                    number += 1;
                }
                ObjectTypes.PdfObject styleObject = range.Get(KeyModels.CMapOperator.Style);
                if (styleObject != null && styleObject.IsName())
                {
                    NameTypes.NameObject style = styleObject.AsName();
                    string styleName = style.Name;
                    // The looked-up style names pick, in order, decimal digits, upper-case Roman,
                    // lower-case Roman, upper-case letters and lower-case letters; each lower-case
                    // form lowers the upper-case result.
                    if (string.Equals(styleName, ResourceKeys.StringLookup.GetMessage(-836421526 ^ -836402078)))
                    {
                        return string.Concat(prefix, number.ToString(CultureInfo.InvariantCulture));
                    }
                    else if (string.Equals(styleName, ResourceKeys.StringLookup.GetMessage(-1344859039 << 2 ^ -1084455836)))
                    {
                        return string.Concat(prefix, ToRoman(number));
                    }
                    else if (string.Equals(styleName, ResourceKeys.StringLookup.GetMessage(-1376176299 ^ -1376132429)))
                    {
                        return string.Concat(prefix, ToRoman(number).ToLowerInvariant());
                    }
                    else if (string.Equals(styleName, ResourceKeys.StringLookup.GetMessage(-2029649068 ^ -2029594952)))
                    {
                        return string.Concat(prefix, ToLetters(number));
                    }
                    else if (string.Equals(styleName, ResourceKeys.StringLookup.GetMessage(-476812326 ^ -476791256)))
                    {
                        return string.Concat(prefix, ToLetters(number).ToLowerInvariant());
                    }
                    else
                    {
                        // An unrecognised style name yields the prefix alone, with no number.
                        return prefix;
                    }
                }
                else
                {
                    // A missing or non-name style also gives only the prefix.
                    return prefix;
                }
            }
            else
            {
                // Without a range dictionary for rangeStart the label is the one-based page
                // number, so index 0 becomes 1.
                int pageNumber = pageIndex + 1;
                return pageNumber.ToString(CultureInfo.InvariantCulture);
            }
        }
        static string ToRoman(int value)
        {
            // Negative values throw; zero skips the loop and returns an empty string.
            if (value < 0)
            {
                throw new System.ArgumentOutOfRangeException(ResourceKeys.StringLookup.GetMessage(136517628 ^ 136561156));
            }
            System.Text.StringBuilder builder = new System.Text.StringBuilder();
            int remaining = value;
            // Greedy conversion: each pass takes the largest of the thirteen values from 1000 down
            // to 1 that still fits, appends the matching looked-up text and subtracts it, so 14
            // takes the 10 step and then the 4 step.
            while (remaining > 0)
            {
                if (remaining >= 1000)
                {
                    builder.Append(ResourceKeys.StringLookup.GetMessage(-1555683618 ^ -1555631902));
                    remaining -= 1000;
                }
                else if (remaining >= 900)
                {
                    builder.Append(ResourceKeys.StringLookup.GetMessage(1136729771 ^ -1378469942 ^ -300417245));
                    remaining -= 900;
                }
                else if (remaining >= 500)
                {
                    builder.Append(ResourceKeys.StringLookup.GetMessage(589174110 ^ 589211990));
                    remaining -= 500;
                }
                else if (remaining >= 400)
                {
                    builder.Append(ResourceKeys.StringLookup.GetMessage(1111207527 >> 3 ^ 138912646));
                    remaining -= 400;
                }
                else if (remaining >= 100)
                {
                    builder.Append(ResourceKeys.StringLookup.GetMessage(-775433806 ^ -775485472));
                    remaining -= 100;
                }
                else if (remaining >= 90)
                {
                    builder.Append(ResourceKeys.StringLookup.GetMessage(-794504410 ^ -794557058));
                    remaining -= 90;
                }
                else if (remaining >= 50)
                {
                    builder.Append(ResourceKeys.StringLookup.GetMessage(unchecked(1046326924 + 520870580) ^ 1567199398));
                    remaining -= 50;
                }
                else if (remaining >= 40)
                {
                    builder.Append(ResourceKeys.StringLookup.GetMessage(-342315291 ^ -342329211));
                    remaining -= 40;
                }
                else if (remaining >= 10)
                {
                    builder.Append(ResourceKeys.StringLookup.GetMessage(-1434252328 >> 5 ^ -44773834));
                    remaining -= 10;
                }
                else if (remaining >= 9)
                {
                    builder.Append(ResourceKeys.StringLookup.GetMessage(unchecked(1568797846 - -703071110) ^ -2023149966));
                    remaining -= 9;
                }
                else if (remaining >= 5)
                {
                    builder.Append(ResourceKeys.StringLookup.GetMessage(769507703 << 4 ^ -572783500));
                    remaining -= 5;
                }
                else if (remaining >= 4)
                {
                    builder.Append(ResourceKeys.StringLookup.GetMessage(1049041947 >> 4 ^ 65578935));
                    remaining -= 4;
                }
                else if (remaining >= 1)
                {
                    builder.Append(ResourceKeys.StringLookup.GetMessage(~1498605911 ^ -1498562346));
                    remaining -= 1;
                }
                else
                {
                    throw new System.Exception(ResourceKeys.StringLookup.GetMessage(-520181530 ^ -520192414));
                }
            }
            return builder.ToString();
        }
        static string ToLetters(int value)
        {
            // letterIndex picks the letter and count repeats it once per pass through the
            // alphabet: 1 gives A, 26 gives Z with count 1, and 27 gives index 1 with count 2, so
            // AA.
            int letterIndex = value % 26;
            int count = ((value - 1) / 26) + 1;
            return new string(Letters[letterIndex], count);
        }
    }
}
