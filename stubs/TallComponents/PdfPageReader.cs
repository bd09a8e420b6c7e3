// Stand-in for the rasterizer's PDF reading: just enough of the file format to find the pages
// and the sizes and rotation each declares.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Text;
using System.Text.RegularExpressions;

namespace TallComponents.PDF.Rasterizer
{
    /// <summary>
    /// Walks the page tree from the trailer's /Root, taking the inherited MediaBox, CropBox and
    /// Rotate of each page. Objects are found by their "n g obj" headers (the last one wins, as
    /// in an incremental update) and in Flate-compressed object streams; a page whose box can't
    /// be read is US Letter, and so is each page dictionary of a file whose page tree can't be
    /// followed.
    /// </summary>
    internal class PdfPageReader
    {
        private static readonly Regex ObjectHeader = new Regex(@"(?<![0-9])(\d+)\s+(\d+)\s+obj\b");
        private static readonly Regex RootEntry = new Regex(@"/Root\s+(\d+)\s+\d+\s+R");
        private static readonly Regex PageDictionary = new Regex(@"/Type\s*/Page(?![A-Za-z])");
        private static readonly Rectangle Letter = new Rectangle(0, 0, 612, 792);

        private readonly byte[] data;
        private readonly string text;
        private readonly Dictionary<int, int> offsets = new Dictionary<int, int>();
        private readonly Dictionary<int, object> compressed = new Dictionary<int, object>();
        private readonly List<Page> pages = new List<Page>();

        internal PdfPageReader(byte[] data)
        {
            this.data = data;
            text = Encoding.GetEncoding("ISO-8859-1").GetString(data);
            // Objects are found by scanning the whole text for "n g obj" headers, not through the
            // cross-reference table and trailer offsets that a full PDF reader follows.
            foreach (Match header in ObjectHeader.Matches(text))
            {
                offsets[int.Parse(header.Groups[1].Value)] = header.Index + header.Length;
            }
        }

        internal List<Page> ReadPages()
        {
            foreach (int number in new List<int>(offsets.Keys))
            {
                if (Resolve(new Reference(number)) is PdfDictionary dictionary && Name(dictionary, "Type") == "ObjStm")
                {
                    ReadObjectStream(number, dictionary);
                }
            }
            MatchCollection roots = RootEntry.Matches(text);
            PdfDictionary catalog = roots.Count == 0 ? null : Resolve(new Reference(int.Parse(roots[roots.Count - 1].Groups[1].Value))) as PdfDictionary;
            if (catalog != null && catalog.TryGetValue("Pages", out object tree))
            {
                Walk(tree, null, null, 0, new HashSet<int>());
            }
            if (pages.Count == 0)
            {
                // A file whose page tree can't be followed is scanned for its page dictionaries.
                foreach (Match page in PageDictionary.Matches(text))
                {
                    // Each match here gets US Letter with no crop box and no rotation, whatever
                    // that dictionary declares, unlike a full reader, which reports each page's
                    // own boxes and rotation.
                    pages.Add(new Page(pages.Count, Letter, null, 0));
                }
            }
            return pages;
        }

        private void Walk(object nodeOrReference, Rectangle mediaBox, Rectangle cropBox, int rotate, HashSet<int> visited)
        {
            if (nodeOrReference is Reference reference && !visited.Add(reference.Number))
            {
                return;
            }
            if (!(Resolve(nodeOrReference) is PdfDictionary node))
            {
                return;
            }
            mediaBox = Box(node, "MediaBox") ?? mediaBox;
            cropBox = Box(node, "CropBox") ?? cropBox;
            if (Resolve(node.TryGetValue("Rotate", out object value) ? value : null) is double angle)
            {
                rotate = (int)angle;
            }
            if (Resolve(node.TryGetValue("Kids", out object kids) ? kids : null) is List<object> children)
            {
                foreach (object child in children)
                {
                    Walk(child, mediaBox, cropBox, rotate, visited);
                }
            }
            else if (Name(node, "Type") != "Pages")
            {
                pages.Add(new Page(pages.Count, mediaBox ?? Letter, cropBox, rotate));
            }
        }

        private Rectangle Box(PdfDictionary node, string key)
        {
            if (Resolve(node.TryGetValue(key, out object value) ? value : null) is List<object> array && array.Count == 4)
            {
                double[] numbers = new double[4];
                for (int i = 0; i < 4; i++)
                {
                    if (!(Resolve(array[i]) is double number))
                    {
                        return null;
                    }
                    numbers[i] = number;
                }
                return new Rectangle(numbers[0], numbers[1], numbers[2], numbers[3]);
            }
            return null;
        }

        private string Name(PdfDictionary dictionary, string key)
        {
            return Resolve(dictionary.TryGetValue(key, out object value) ? value : null) is PdfName name ? name.Value : null;
        }

        private object Resolve(object value)
        {
            if (!(value is Reference reference))
            {
                return value;
            }
            if (offsets.TryGetValue(reference.Number, out int offset))
            {
                try
                {
                    return new Parser(data, offset).ReadValue();
                }
                catch (FormatException)
                {
                    return null;
                }
            }
            return compressed.TryGetValue(reference.Number, out object found) ? found : null;
        }

        /// <summary>
        /// Reads the objects an object stream holds: N pairs of object number and offset, then
        /// the objects from /First on.
        /// </summary>
        private void ReadObjectStream(int number, PdfDictionary dictionary)
        {
            // Only Flate-compressed object streams without DecodeParms are read here. A full PDF
            // reader also applies predictors and other filters. The objects of any other object
            // stream stay unresolved, so pages kept only in them are not found.
            if (Name(dictionary, "Filter") != "FlateDecode" || dictionary.ContainsKey("DecodeParms"))
            {
                return;
            }
            // The stream's extent comes from the next "endstream" in the text, not from the
            // /Length entry a full reader uses.
            int start = text.IndexOf("stream", offsets[number], StringComparison.Ordinal);
            int end = text.IndexOf("endstream", start + 6, StringComparison.Ordinal);
            if (start < 0 || end < 0)
            {
                return;
            }
            start += 6;
            start += data[start] == '\r' ? 2 : 1;
            byte[] decoded;
            try
            {
                using (MemoryStream input = new MemoryStream(data, start + 2, Math.Max(0, end - start - 2)))
                using (DeflateStream inflater = new DeflateStream(input, CompressionMode.Decompress))
                using (MemoryStream output = new MemoryStream())
                {
                    inflater.CopyTo(output);
                    decoded = output.ToArray();
                }
            }
            catch (InvalidDataException)
            {
                return;
            }
            int count = (int)(Resolve(dictionary.TryGetValue("N", out object n) ? n : null) as double? ?? 0);
            int first = (int)(Resolve(dictionary.TryGetValue("First", out object f) ? f : null) as double? ?? 0);
            Parser header = new Parser(decoded, 0);
            try
            {
                for (int i = 0; i < count; i++)
                {
                    int objectNumber = (int)(double)header.ReadValue();
                    int objectOffset = (int)(double)header.ReadValue();
                    if (!offsets.ContainsKey(objectNumber) && !compressed.ContainsKey(objectNumber))
                    {
                        compressed[objectNumber] = new Parser(decoded, first + objectOffset).ReadValue();
                    }
                }
            }
            catch (Exception e) when (e is FormatException || e is InvalidCastException || e is NullReferenceException)
            {
            }
        }

        private class PdfDictionary : Dictionary<string, object>
        {
        }

        private class PdfName
        {
            internal PdfName(string value)
            {
                Value = value;
            }

            internal string Value { get; }
        }

        private class Reference
        {
            internal Reference(int number)
            {
                Number = number;
            }

            internal int Number { get; }
        }

        /// <summary>
        /// Reads one PDF value: number, name, string, array, dictionary, reference, true, false
        /// or null.
        /// </summary>
        private class Parser
        {
            private readonly byte[] data;
            private int position;

            internal Parser(byte[] data, int position)
            {
                this.data = data;
                this.position = position;
            }

            internal object ReadValue()
            {
                SkipSpace();
                if (position >= data.Length)
                {
                    throw new FormatException("Unexpected end of data");
                }
                char c = (char)data[position];
                if (c == '/')
                {
                    position++;
                    return new PdfName(ReadRegular());
                }
                if (c == '(')
                {
                    // Literal strings here, and hex strings below, are skipped and come back as
                    // empty strings, unlike a full PDF reader, which keeps their bytes.
                    SkipLiteralString();
                    return string.Empty;
                }
                if (c == '<' && Peek(1) == '<')
                {
                    position += 2;
                    PdfDictionary dictionary = new PdfDictionary();
                    while (true)
                    {
                        SkipSpace();
                        if (Peek(0) == '>' && Peek(1) == '>')
                        {
                            position += 2;
                            return dictionary;
                        }
                        if (!(ReadValue() is PdfName key))
                        {
                            throw new FormatException("Dictionary key is not a name");
                        }
                        dictionary[key.Value] = ReadValue();
                    }
                }
                if (c == '<')
                {
                    int close = Array.IndexOf(data, (byte)'>', position);
                    position = close < 0 ? data.Length : close + 1;
                    return string.Empty;
                }
                if (c == '[')
                {
                    position++;
                    List<object> array = new List<object>();
                    while (true)
                    {
                        SkipSpace();
                        if (Peek(0) == ']')
                        {
                            position++;
                            return array;
                        }
                        array.Add(ReadValue());
                    }
                }
                string token = ReadRegular();
                if (token.Length == 0)
                {
                    throw new FormatException("Unexpected character " + c);
                }
                if (!double.TryParse(token, NumberStyles.Float, CultureInfo.InvariantCulture, out double number))
                {
                    return token == "true" ? true : token == "false" ? false : (object)null;
                }
                int mark = position;
                string generation = NextToken();
                if (generation != null && NextToken() == "R" && int.TryParse(token, out int objectNumber) && int.TryParse(generation, out _))
                {
                    return new Reference(objectNumber);
                }
                position = mark;
                return number;
            }

            private string NextToken()
            {
                SkipSpace();
                string token = ReadRegular();
                return token.Length == 0 ? null : token;
            }

            private char Peek(int ahead)
            {
                return position + ahead < data.Length ? (char)data[position + ahead] : '\0';
            }

            private void SkipSpace()
            {
                while (position < data.Length)
                {
                    char c = (char)data[position];
                    if (c == '%')
                    {
                        while (position < data.Length && data[position] != '\n' && data[position] != '\r')
                        {
                            position++;
                        }
                    }
                    else if (c == ' ' || c == '\t' || c == '\r' || c == '\n' || c == '\f' || c == '\0')
                    {
                        position++;
                    }
                    else
                    {
                        return;
                    }
                }
            }

            private string ReadRegular()
            {
                int start = position;
                while (position < data.Length && "()<>[]{}/% \t\r\n\f\0".IndexOf((char)data[position]) < 0)
                {
                    position++;
                }
                return Encoding.ASCII.GetString(data, start, position - start);
            }

            private void SkipLiteralString()
            {
                int depth = 0;
                while (position < data.Length)
                {
                    char c = (char)data[position++];
                    if (c == '\\')
                    {
                        position++;
                    }
                    else if (c == '(')
                    {
                        depth++;
                    }
                    else if (c == ')' && --depth == 0)
                    {
                        return;
                    }
                }
            }
        }
    }
}
