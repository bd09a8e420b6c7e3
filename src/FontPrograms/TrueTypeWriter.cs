/*
 * Write lays out the directory first, working out each table's offset from the padded lengths
 * before any table bytes are written. It then writes the tables in the same order and patches head
 * last, since the adjustment depends on every byte of the file. The two write helpers emit
 * big-endian values and are also used by the subsetter to build loca, hmtx and cmap.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace FontPrograms
{
    /// <summary>
    /// Writes a TrueType font file from its tables: the table directory with each table's
    /// checksum, the tables in tag order padded to four bytes, and the head table's whole-file
    /// checksum adjustment.
    /// </summary>
    internal static class TrueTypeWriter
    {
        public static byte[] Write(IDictionary<string, byte[]> tables)
        {
            var tags = tables.Keys.OrderBy(tag => tag, System.StringComparer.Ordinal).ToList();
            var output = new MemoryStream();
            int searchRange = 1, entrySelector = 0;
            // searchRange is the largest power of two not above the table count: 9 tables give 8
            // and entrySelector 3, written as 128, 3 and rangeShift 144 - 128 = 16.
            while (searchRange * 2 <= tags.Count)
            {
                searchRange *= 2;
                entrySelector++;
            }
            WriteUInt32(output, 0x00010000);
            WriteUInt16(output, tags.Count);
            WriteUInt16(output, searchRange * 16);
            WriteUInt16(output, entrySelector);
            WriteUInt16(output, tags.Count * 16 - searchRange * 16);
            uint offset = (uint)(12 + 16 * tags.Count);
            foreach (string tag in tags)
            {
                output.Write(Encoding.ASCII.GetBytes(tag), 0, 4);
                // The checksum covers the unpadded table, with Checksum zero-filling its last
                // word.
                WriteUInt32(output, Checksum(tables[tag]));
                WriteUInt32(output, offset);
                WriteUInt32(output, (uint)tables[tag].Length);
                // Offsets advance by the length rounded up to four, so a 54-byte table moves the
                // next offset 56 bytes on.
                offset += (uint)(tables[tag].Length + 3) & ~3u;
            }
            long headOffset = 0;
            foreach (string tag in tags)
            {
                if (tag == "head")
                    headOffset = output.Position;
                output.Write(tables[tag], 0, tables[tag].Length);
                while (output.Position % 4 != 0)
                    output.WriteByte(0);
            }
            byte[] file = output.ToArray();
            if (tables.ContainsKey("head"))
            {
                // The file sum is subtracted from the TrueType constant so the whole file sums to
                // it; head must hold zero at byte 8 beforehand for this to come out right.
                uint adjustment = 0xB1B0AFBA - Checksum(file);
                for (int i = 0; i < 4; i++)
                    file[headOffset + 8 + i] = (byte)(adjustment >> (24 - 8 * i));
            }
            return file;
        }

        private static uint Checksum(byte[] data)
        {
            uint sum = 0;
            for (int i = 0; i < data.Length; i += 4)
            {
                uint word = 0;
                for (int j = 0; j < 4; j++)
                    word = word << 8 | (i + j < data.Length ? data[i + j] : 0u);
                sum += word;
            }
            return sum;
        }

        internal static void WriteUInt16(Stream output, int value)
        {
            output.WriteByte((byte)(value >> 8));
            output.WriteByte((byte)value);
        }

        internal static void WriteUInt32(Stream output, uint value)
        {
            WriteUInt16(output, (int)(value >> 16));
            WriteUInt16(output, (int)(value & 0xFFFF));
        }
    }
}
