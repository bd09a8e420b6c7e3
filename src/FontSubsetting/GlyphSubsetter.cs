/*
 * Turns a sorted set of character-glyph pairs into a PDF font. BuildFont collects the glyph
 * numbers to keep, starting with glyph 0. SubsetTables renumbers each kept glyph as its index in
 * that list, and CharacterMap builds the cmap from the same list. TrueTypeWriter joins the tables
 * into the bytes stored as the FontFile2 stream. The descriptor, encoding and font dictionaries
 * are built around that stream, and the font is wrapped through FontProgramBase.FromPdFont.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ArrayTypes;
using Asn1Values;
using Chunking;
using DictionaryTypes;
using FontFiles;
using FontPrograms;
using KeyModels;
using ObjectTypes;
using PdfStreams;
using PdfReferences;
using PdfIntegers;
using NameObject = Document.Names.NameObject;

namespace FontSubsetting
{
    /// <summary>
    /// Makes an embedded TrueType font from the glyphs of a font file that a text uses. The font
    /// is a simple font: the characters get the codes 1, 2, ... in the order of the set, each
    /// named uniXXXX in the encoding's Differences, and the embedded file keeps only their glyphs
    /// (with the glyphs their composites are built from) under a Unicode cmap.
    /// </summary>
    internal static class GlyphSubsetter
    {
        internal class GlyphEntry
        {
            public GlyphEntry(char character, ushort glyphId)
            {
                Character = character;
                GlyphId = glyphId;
            }

            public char Character { get; }

            public ushort GlyphId { get; }
        }

        /// <summary>
        /// Orders entries by character, so each character is held once.
        /// </summary>
        internal class GlyphEntryComparer : IComparer<GlyphEntry>
        {
            /// <summary>
            /// Entries with the same character compare equal, so a SortedSet keeps the first one
            /// added; it also yields characters in ascending order, which the cmap segments rely
            /// on.
            /// </summary>
            public int Compare(GlyphEntry x, GlyphEntry y) => x.Character.CompareTo(y.Character);
        }

        /// <summary>
        /// A simple font has one byte codes, and code 0 is left unused: characters past the
        /// 255th of the set get no code.
        /// </summary>
        public static FontProgramBase BuildFont(FontFileReader font, SortedSet<GlyphEntry> glyphs)
        {
            List<GlyphEntry> entries = glyphs.Take(255).ToList();
            // Glyph 0 goes first so the missing glyph stays glyph 0 in the subset; a glyph used by
            // several characters is listed once.
            List<int> oldGlyphs = new List<int> { 0 };
            foreach (GlyphEntry entry in entries.Where(entry => !oldGlyphs.Contains(entry.GlyphId)))
                oldGlyphs.Add(entry.GlyphId);
            // The list grows while it is walked, so components of components are reached too.
            for (int i = 0; i < oldGlyphs.Count; i++)
            {
                foreach (int component in Components(font.GetGlyph(oldGlyphs[i])).Select(at => (int)FontFileReader.ReadUInt16(font.GetGlyph(oldGlyphs[i]), at)))
                {
                    if (!oldGlyphs.Contains(component))
                        oldGlyphs.Add(component);
                }
            }

            byte[] fontFile = TrueTypeWriter.Write(SubsetTables(font, entries, oldGlyphs));
            // Scales glyph units to thousandths: with 2048 units per em, an advance of 1229
            // becomes 600.0976..., which Numbers rounds to 600.098.
            double scale = 1000d / font.UnitsPerEm;
            // The six-letter prefix comes from the hash of the characters joined in order, five
            // bits per letter taken modulo 26.
            string tag = new string(Enumerable.Range(0, 6).Select(i => (char)('A' + (int)(((uint)string.Concat(entries.Select(entry => entry.Character)).GetHashCode() >> (5 * i)) % 26))).ToArray());
            string baseFont = tag + "+" + font.FontName;

            DictionaryObject fileDictionary = new DictionaryObject();
            fileDictionary.Set(CMapOperator.Get("Length1"), new PdfInteger(fontFile.Length));
            fileDictionary.Set(CMapOperator.Length, new PdfInteger(fontFile.Length));
            ChunkedBuffer buffer = new ChunkedBuffer(fontFile.Length);
            ChunkedBuffer.CopyFromArray(fontFile, 0, buffer, 0L, fontFile.Length);
            PdfStream file = new PdfStream(fileDictionary, buffer, null);
            // The reference object is not kept; FontFile2 below is taken from file.Parent after
            // this line.
            new PdfReference(null, file);

            DictionaryObject descriptor = new DictionaryObject();
            descriptor.Set(CMapOperator.Type, new NameObject(CMapOperator.FontDescriptor));
            descriptor.Set(CMapOperator.Get("FontName"), new NameObject(baseFont));
            // Flags 32 is the nonsymbolic flag; CapHeight reuses the ascent, and ItalicAngle and
            // StemV are fixed values.
            descriptor.Set(CMapOperator.Flags, new PdfInteger(32));
            descriptor.Set(CMapOperator.FontBBox, Numbers(font.BoundingBox.Select(value => value * scale)));
            descriptor.Set(CMapOperator.Get("ItalicAngle"), new PdfInteger(0));
            descriptor.Set(CMapOperator.Ascent, new RealValue(font.Ascent * scale));
            descriptor.Set(CMapOperator.Descent, new RealValue(font.Descent * scale));
            descriptor.Set(CMapOperator.Get("CapHeight"), new RealValue(font.Ascent * scale));
            descriptor.Set(CMapOperator.Get("StemV"), new PdfInteger(80));
            descriptor.Set(CMapOperator.FontFile2, file.Parent);
            new PdfReference(null, descriptor);

            WidthArray differences = new WidthArray();
            // Differences starts at code 1, so entry i gets code i + 1 and a name such as uni00E9
            // for U+00E9.
            differences.Add(new PdfInteger(1));
            foreach (GlyphEntry entry in entries)
                differences.Add(new NameObject("uni" + ((int)entry.Character).ToString("X4")));
            DictionaryObject encoding = new DictionaryObject();
            encoding.Set(CMapOperator.Type, new NameObject("Encoding"));
            encoding.Set(CMapOperator.Differences, differences);

            DictionaryObject dictionary = new DictionaryObject();
            dictionary.Set(CMapOperator.Type, new NameObject(CMapOperator.Font));
            dictionary.Set(CMapOperator.Subtype, new NameObject(CMapOperator.TrueType));
            dictionary.Set(CMapOperator.BaseFont, new NameObject(baseFont));
            dictionary.Set(CMapOperator.FirstChar, new PdfInteger(1));
            // An empty set still gets LastChar 1 and a single zero width, so the Widths length
            // matches FirstChar to LastChar.
            dictionary.Set(CMapOperator.LastChar, new PdfInteger(Math.Max(1, entries.Count)));
            dictionary.Set(CMapOperator.Widths, Numbers(entries.Count == 0 ? new[] { 0d } : entries.Select(entry => font.GetAdvanceWidth(entry.GlyphId) * scale)));
            dictionary.Set(CMapOperator.Get("Encoding"), encoding);
            dictionary.Set(CMapOperator.FontDescriptor, descriptor.Parent);
            new PdfReference(null, dictionary);
            return FontProgramBase.FromPdFont(PdFont.CreateFromPOS(dictionary));
        }

        private static WidthArray Numbers(IEnumerable<double> values)
        {
            WidthArray array = new WidthArray();
            foreach (double value in values)
                array.Add(new RealValue(Math.Round(value, 3)));
            return array;
        }

        /// <summary>
        /// The offsets, in a composite glyph's data, of its components' glyph numbers.
        /// </summary>
        private static IEnumerable<int> Components(byte[] glyph)
        {
            // A composite glyph has a negative contour count at byte 0 and a 10-byte header;
            // simple or empty glyphs yield no offsets.
            if (glyph.Length < 10 || FontFileReader.ReadInt16(glyph, 0) >= 0)
                yield break;
            int at = 10;
            int flags;
            do
            {
                flags = FontFileReader.ReadUInt16(glyph, at);
                yield return at + 2;
                // Each component is flags and a glyph number (4 bytes), then two arguments of 2
                // bytes each with flag 0x0001 or 1 byte each otherwise, then 2, 4 or 8 scale bytes
                // for 0x0008, 0x0040 or 0x0080; 0x0020 means another component follows.
                at += 4 + ((flags & 0x0001) != 0 ? 4 : 2);
                at += (flags & 0x0008) != 0 ? 2 : (flags & 0x0040) != 0 ? 4 : (flags & 0x0080) != 0 ? 8 : 0;
            }
            while ((flags & 0x0020) != 0);
        }

        /// <summary>
        /// The subset's tables: its glyphs renumbered in the order given, composites pointing at
        /// the new numbers, and a format 4 cmap from each entry's character to its glyph.
        /// </summary>
        private static Dictionary<string, byte[]> SubsetTables(FontFileReader font, List<GlyphEntry> entries, List<int> oldGlyphs)
        {
            MemoryStream glyf = new MemoryStream();
            MemoryStream loca = new MemoryStream();
            MemoryStream hmtx = new MemoryStream();
            foreach (int oldGlyph in oldGlyphs)
            {
                // GetGlyph returns a copy, so renumbering components here leaves the source font's
                // glyf bytes unchanged.
                byte[] glyph = font.GetGlyph(oldGlyph);
                foreach (int at in Components(glyph))
                {
                    // The component's new number is its index in oldGlyphs, which BuildFont made
                    // sure holds it.
                    int component = oldGlyphs.IndexOf(FontFileReader.ReadUInt16(glyph, at));
                    glyph[at] = (byte)(component >> 8);
                    glyph[at + 1] = (byte)component;
                }
                // loca entries are 32-bit to match the long format set in head below, and each
                // glyph starts on a four-byte boundary.
                TrueTypeWriter.WriteUInt32(loca, (uint)glyf.Length);
                glyf.Write(glyph, 0, glyph.Length);
                while (glyf.Length % 4 != 0)
                    glyf.WriteByte(0);
                TrueTypeWriter.WriteUInt16(hmtx, font.GetAdvanceWidth(oldGlyph));
                // There is one full metric per glyph: the advance, and the glyph's xMin from byte
                // 2 as left side bearing, or 0 for a glyph with no outline.
                TrueTypeWriter.WriteUInt16(hmtx, glyph.Length >= 10 ? FontFileReader.ReadInt16(glyph, 2) : 0);
            }
            // The closing loca entry gives the last glyph's length.
            TrueTypeWriter.WriteUInt32(loca, (uint)glyf.Length);

            byte[] head = (byte[])font.GetTable("head").Clone();
            // checkSumAdjustment is zeroed for TrueTypeWriter's file checksum, and
            // indexToLocFormat becomes 1 for the 32-bit loca.
            Array.Clear(head, 8, 4);
            head[50] = 0;
            head[51] = 1;
            byte[] hhea = (byte[])font.GetTable("hhea").Clone();
            // numberOfHMetrics and maxp's glyph count both become the subset size, matching one
            // hmtx metric per kept glyph.
            hhea[34] = (byte)(oldGlyphs.Count >> 8);
            hhea[35] = (byte)oldGlyphs.Count;
            byte[] maxp = (byte[])font.GetTable("maxp").Clone();
            maxp[4] = (byte)(oldGlyphs.Count >> 8);
            maxp[5] = (byte)oldGlyphs.Count;
            byte[] post = new byte[32];
            // A post table of version 3.0 carries no glyph names; its other fields stay zero.
            post[1] = 3;

            // Each character maps to its glyph's index in oldGlyphs, the same numbering that glyf
            // uses.
            return new Dictionary<string, byte[]>
            {
                { "cmap", CharacterMap(entries.Select(entry => (entry.Character, oldGlyphs.IndexOf(entry.GlyphId))).ToList()) },
                { "glyf", glyf.ToArray() },
                { "head", head },
                { "hhea", hhea },
                { "hmtx", hmtx.ToArray() },
                { "loca", loca.ToArray() },
                { "maxp", maxp },
                { "post", post }
            };
        }

        /// <summary>
        /// A cmap with one Unicode subtable (platform 3, encoding 1) of format 4: one segment per
        /// character, then the closing 0xFFFF segment.
        /// </summary>
        private static byte[] CharacterMap(List<(char Character, int Glyph)> characters)
        {
            // There is one single-code segment per character plus the closing 0xFFFF segment; the
            // characters must ascend, as the entries do.
            int segments = characters.Count + 1;
            MemoryStream cmap = new MemoryStream();
            // cmap header: version 0, one record for platform 3 encoding 1, and the subtable at
            // byte 12.
            TrueTypeWriter.WriteUInt16(cmap, 0);
            TrueTypeWriter.WriteUInt16(cmap, 1);
            TrueTypeWriter.WriteUInt16(cmap, 3);
            TrueTypeWriter.WriteUInt16(cmap, 1);
            TrueTypeWriter.WriteUInt32(cmap, 12);
            int searchRange = 2, entrySelector = 0;
            // searchRange is twice the largest power of two not above the segment count: 3
            // segments give 4, entrySelector 1 and rangeShift 6 - 4 = 2.
            while (searchRange * 2 <= segments * 2)
            {
                searchRange *= 2;
                entrySelector++;
            }
            TrueTypeWriter.WriteUInt16(cmap, 4);
            // The length is 14 header bytes, the 2-byte pad and four 2-byte arrays with one entry
            // per segment.
            TrueTypeWriter.WriteUInt16(cmap, 16 + 8 * segments);
            TrueTypeWriter.WriteUInt16(cmap, 0);
            TrueTypeWriter.WriteUInt16(cmap, segments * 2);
            TrueTypeWriter.WriteUInt16(cmap, searchRange);
            TrueTypeWriter.WriteUInt16(cmap, entrySelector);
            TrueTypeWriter.WriteUInt16(cmap, segments * 2 - searchRange);
            foreach (var character in characters)
                TrueTypeWriter.WriteUInt16(cmap, character.Character);
            TrueTypeWriter.WriteUInt16(cmap, 0xFFFF);
            TrueTypeWriter.WriteUInt16(cmap, 0);
            foreach (var character in characters)
                TrueTypeWriter.WriteUInt16(cmap, character.Character);
            TrueTypeWriter.WriteUInt16(cmap, 0xFFFF);
            foreach (var character in characters)
                TrueTypeWriter.WriteUInt16(cmap, (character.Glyph - character.Character) & 0xFFFF);
            // The closing segment's delta of 1 maps 0xFFFF to glyph 0.
            TrueTypeWriter.WriteUInt16(cmap, 1);
            // Every idRangeOffset is 0, so glyphs come from the deltas alone.
            for (int i = 0; i < segments; i++)
                TrueTypeWriter.WriteUInt16(cmap, 0);
            return cmap.ToArray();
        }
    }
}
