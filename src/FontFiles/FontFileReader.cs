/*
 * Reads the whole font into memory when constructed. The table directory is walked and each
 * table's bytes are copied out. Then head, maxp, hhea, hmtx, loca, cmap and name are decoded into
 * metrics, per-glyph advance widths, glyph offsets, a character-to-glyph map and a name. Later
 * lookups read only these arrays and the stored table bytes; the stream reader is kept just to be
 * disposed. The big-endian helpers at the end are also used by the subsetter to read glyph data.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Binary;

namespace FontFiles
{
    /// <summary>
    /// A TrueType font file: its tables, its metrics, the glyph for each character (from the
    /// Unicode cmap) and each glyph's outline data. The reader is disposed with this.
    /// </summary>
    internal class FontFileReader : IDisposable
    {
        private readonly BinaryStreamReader reader;
        private readonly Dictionary<string, byte[]> tables = new Dictionary<string, byte[]>();
        private readonly Dictionary<int, ushort> characterGlyphs = new Dictionary<int, ushort>();
        private readonly uint[] glyphOffsets;
        private readonly ushort[] advanceWidths;

        public FontFileReader(BinaryStreamReader reader)
        {
            this.reader = reader;
            // The table count sits at byte 4; 16-byte directory records (tag, checksum, offset,
            // length) start at byte 12, and each record's checksum is read past.
            reader.Position = 4;
            int tableCount = reader.ReadUInt16BigEndian();
            for (int i = 0; i < tableCount; i++)
            {
                reader.Position = 12 + 16 * i;
                string tag = Encoding.ASCII.GetString(reader.ReadBytes(4));
                reader.ReadUInt32BigEndian();
                uint offset = reader.ReadUInt32BigEndian();
                uint length = reader.ReadUInt32BigEndian();
                reader.Position = offset;
                // A tag listed twice keeps the later table's bytes.
                tables[tag] = reader.ReadBytes((int)length);
            }

            // head holds unitsPerEm at 18 and xMin, yMin, xMax, yMax from 36; maxp holds the glyph
            // count at 4, and hhea the ascender at 4 and the descender at 6.
            byte[] head = GetTable("head");
            UnitsPerEm = ReadUInt16(head, 18);
            BoundingBox = new[] { ReadInt16(head, 36), ReadInt16(head, 38), ReadInt16(head, 40), ReadInt16(head, 42) };
            GlyphCount = ReadUInt16(GetTable("maxp"), 4);
            byte[] hhea = GetTable("hhea");
            Ascent = ReadInt16(hhea, 4);
            Descent = ReadInt16(hhea, 6);

            // Glyphs past the last horizontal metric take its advance width.
            int metricCount = ReadUInt16(hhea, 34);
            byte[] hmtx = GetTable("hmtx");
            advanceWidths = new ushort[GlyphCount];
            for (int glyph = 0; glyph < GlyphCount; glyph++)
                advanceWidths[glyph] = ReadUInt16(hmtx, 4 * Math.Min(glyph, metricCount - 1));

            byte[] loca = GetTable("loca");
            // head's indexToLocFormat at byte 50: nonzero means 32-bit loca entries, zero means
            // 16-bit entries holding half the offset.
            bool longOffsets = ReadInt16(head, 50) != 0;
            glyphOffsets = new uint[GlyphCount + 1];
            for (int glyph = 0; glyph <= GlyphCount; glyph++)
                glyphOffsets[glyph] = longOffsets ? ReadUInt32(loca, 4 * glyph) : 2u * ReadUInt16(loca, 2 * glyph);

            ReadCharacterMap(GetTable("cmap"));
            FontName = ReadFontName(GetTable("name"));
        }

        public int UnitsPerEm { get; }

        /// <summary>
        /// xMin, yMin, xMax, yMax, in font units.
        /// </summary>
        public short[] BoundingBox { get; }

        public int GlyphCount { get; }

        public short Ascent { get; }

        public short Descent { get; }

        /// <summary>
        /// The PostScript name, else the full name; "Font" when the file names neither.
        /// </summary>
        public string FontName { get; }

        public byte[] GetTable(string tag)
        {
            return tables.TryGetValue(tag, out byte[] table) ? table : null;
        }

        /// <summary>
        /// The glyph of the character; 0 (the missing glyph) when the font has none.
        /// </summary>
        public ushort GetGlyphId(int character)
        {
            return characterGlyphs.TryGetValue(character, out ushort glyph) ? glyph : (ushort)0;
        }

        public ushort GetAdvanceWidth(int glyph) => advanceWidths[glyph];

        /// <summary>
        /// The glyph's outline as the glyf table holds it; empty for a glyph with no outline.
        /// </summary>
        public byte[] GetGlyph(int glyph)
        {
            // Equal neighbouring offsets give an empty array; the bytes are copied, so a caller
            // may change them without touching the stored glyf table.
            byte[] data = new byte[glyphOffsets[glyph + 1] - glyphOffsets[glyph]];
            Array.Copy(GetTable("glyf"), glyphOffsets[glyph], data, 0, data.Length);
            return data;
        }

        /// <summary>
        /// Reads the Unicode subtable (platform 3 encoding 10 or 1, or platform 0), format 4 or 12.
        /// </summary>
        private void ReadCharacterMap(byte[] cmap)
        {
            int best = -1;
            // cmap has numTables at 2 and 8-byte records (platform, encoding, subtable offset)
            // from byte 4; a subtable's first field is its format.
            for (int i = 0; i < ReadUInt16(cmap, 2); i++)
            {
                int platform = ReadUInt16(cmap, 4 + 8 * i);
                int encoding = ReadUInt16(cmap, 6 + 8 * i);
                int offset = (int)ReadUInt32(cmap, 8 + 8 * i);
                int format = ReadUInt16(cmap, offset);
                // The first qualifying format 4 subtable is kept unless a format 12 one appears,
                // and each later format 12 one replaces the pick.
                if ((platform == 0 || (platform == 3 && (encoding == 1 || encoding == 10))) && (format == 4 || format == 12) && (best < 0 || format == 12))
                    best = offset;
            }
            // With no usable subtable the map stays empty, so every character gets glyph 0.
            if (best < 0)
                return;
            if (ReadUInt16(cmap, best) == 12)
            {
                // Format 12 has its group count at 12, then 12-byte groups of first code, last
                // code and first glyph, the glyph rising by one per code.
                for (int group = 0; group < ReadUInt32(cmap, best + 12); group++)
                {
                    int at = best + 16 + 12 * group;
                    uint glyph = ReadUInt32(cmap, at + 8);
                    for (uint code = ReadUInt32(cmap, at); code <= ReadUInt32(cmap, at + 4); code++)
                        characterGlyphs[(int)code] = (ushort)glyph++;
                }
                return;
            }
            // Format 4 stores segCountX2 at 6; endCode starts at 14, then a 2-byte pad comes
            // before the startCode, idDelta and idRangeOffset arrays.
            int segments = ReadUInt16(cmap, best + 6) / 2;
            int ends = best + 14;
            int starts = ends + 2 * segments + 2;
            int deltas = starts + 2 * segments;
            int rangeOffsets = deltas + 2 * segments;
            for (int segment = 0; segment < segments; segment++)
            {
                int start = ReadUInt16(cmap, starts + 2 * segment);
                int end = ReadUInt16(cmap, ends + 2 * segment);
                int delta = ReadUInt16(cmap, deltas + 2 * segment);
                int rangeOffset = ReadUInt16(cmap, rangeOffsets + 2 * segment);
                for (int code = start; code <= end && code != 0xFFFF; code++)
                {
                    // A nonzero idRangeOffset is a byte distance from that offset's own slot into
                    // the glyph array, stepped by 2 per code past the segment start.
                    int glyph = rangeOffset == 0 ? code : ReadUInt16(cmap, rangeOffsets + 2 * segment + rangeOffset + 2 * (code - start));
                    // A zero from the glyph array means no glyph, and the delta is not applied to
                    // it.
                    if (rangeOffset != 0 && glyph == 0)
                        continue;
                    // The delta is added modulo 65536, so an unsigned 0xFFE3 acts as -29: code
                    // 0x41 maps to glyph 0x24.
                    characterGlyphs[code] = (ushort)((glyph + delta) & 0xFFFF);
                }
            }
        }

        private static string ReadFontName(byte[] name)
        {
            string fullName = null;
            // name has its record count at 2, its string storage offset at 4, and 12-byte records
            // from 6: platform, encoding, language, name ID, length, offset.
            for (int i = 0; name != null && i < ReadUInt16(name, 2); i++)
            {
                int at = 6 + 12 * i;
                int platform = ReadUInt16(name, at);
                int id = ReadUInt16(name, at + 6);
                if (id != 6 && id != 4)
                    continue;
                int offset = ReadUInt16(name, 4) + ReadUInt16(name, at + 10);
                int length = ReadUInt16(name, at + 8);
                // Records of platform 1 are read as ASCII, all others as UTF-16 big-endian.
                string text = platform == 1 ? Encoding.ASCII.GetString(name, offset, length) : Encoding.BigEndianUnicode.GetString(name, offset, length);
                if (id == 6)
                    return text;
                // The first PostScript name (ID 6) returns at once; among full names (ID 4) the
                // last one read is kept.
                fullName = text;
            }
            // A full name loses its spaces, so Sans Serif Bold gives SansSerifBold.
            return fullName?.Replace(" ", string.Empty) ?? "Font";
        }

        internal static ushort ReadUInt16(byte[] data, int offset) => (ushort)(data[offset] << 8 | data[offset + 1]);

        internal static short ReadInt16(byte[] data, int offset) => (short)ReadUInt16(data, offset);

        internal static uint ReadUInt32(byte[] data, int offset) => (uint)ReadUInt16(data, offset) << 16 | ReadUInt16(data, offset + 2);

        public void Dispose()
        {
            reader.Dispose();
        }
    }
}
