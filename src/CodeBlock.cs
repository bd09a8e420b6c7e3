/// <summary>
/// A CFF INDEX: a counted list of byte strings, such as the charstrings or subroutines of a font.
/// </summary>
internal class CodeBlock
{
    private readonly byte[][] items;

    public CodeBlock(byte[][] items)
    {
        this.items = items;
    }

    public int Count => items.Length;

    public byte[] GetItem(int index)
    {
        return items[index];
    }

    /// <summary>
    /// Reads the INDEX at position: a two-byte count, then (unless the count is 0) the offset
    /// size, count + 1 offsets counted from 1 and the data; position ends after it.
    /// </summary>
    public static CodeBlock Read(byte[] data, ref int position)
    {
        int count = (data[position] << 8) | data[position + 1];
        position += 2;
        byte[][] items = new byte[count][];
        if (count == 0)
        {
            return new CodeBlock(items);
        }
        int offSize = data[position++];
        int dataStart = position + (count + 1) * offSize - 1;
        int previous = ReadOffset(data, position, offSize);
        for (int index = 0; index < count; index++)
        {
            int next = ReadOffset(data, position + (index + 1) * offSize, offSize);
            items[index] = new byte[next - previous];
            System.Array.Copy(data, dataStart + previous, items[index], 0, next - previous);
            previous = next;
        }
        position = dataStart + previous;
        return new CodeBlock(items);
    }

    private static int ReadOffset(byte[] data, int position, int size)
    {
        int value = 0;
        for (int index = 0; index < size; index++)
        {
            value = (value << 8) | data[position + index];
        }
        return value;
    }
}
