/*
 * Stores a byte sequence whose length is a long as an array of equal-sized byte arrays, so no
 * single allocation has to hold the whole sequence. A position maps to its block by integer
 * division by the block size and to the offset inside that block by the remainder. Every range
 * operation walks from the block holding the first byte to the block holding the end, taking a
 * partial piece at each end. Range operations cover stream reads and writes and copies to and from
 * flat arrays, other buffers and unmanaged pointers. The constructors allocate the blocks once,
 * and the other methods only fill or read them.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;

namespace Chunking
{
    /// <summary>
    /// Allocated capacity is blockCount times blockSize, which can exceed Length by up to blockSize
    /// - 1 bytes in the last block.
    /// </summary>
    internal class ChunkedBuffer
    {
        /// <summary>
        /// One array per block, each exactly blockSize long, including the last one even when
        /// Length does not fill it.
        /// </summary>
        private readonly byte[][] blocks;

        /// <summary>
        /// Logical size in bytes; the copy methods and the byte accessors check ranges against this
        /// value, not against the allocated capacity.
        /// </summary>
        private readonly long length;

        private readonly int blockSize;

        /// <summary>
        /// Ceiling of length divided by blockSize, so the blocks together always cover every
        /// logical byte.
        /// </summary>
        private readonly int blockCount;

        /// <summary>
        /// Block size of buffers made without one.
        /// </summary>
        public const int DefaultBlockSize = 65536;

        /// <summary>
        /// Uses DefaultBlockSize, so each block is 65536 bytes.
        /// </summary>
        public ChunkedBuffer(long length) : this(length, DefaultBlockSize)
        {
        }

        public ChunkedBuffer(long length, int blockSize)
        {
            this.length = length;
            this.blockSize = blockSize;
            // A zero length gives no blocks, so the allocation loop below runs zero times.
            if (length == 0L)
            {
                blockCount = 0;
            }
            else
            {
                // Ceiling division done by hand. Example: length 100000 with blockSize 65536 gives
                // quotient 1 and remainder 34464, so blockCount becomes 2.
                blockCount = (int)(Length / GetBlockSize());
                if (Length % GetBlockSize() > 0L)
                {
                    int count = GetBlockCount();
                    blockCount = count + 1;
                }
            }
            // All blocks are allocated up front and start zero-filled.
            blocks = new byte[GetBlockCount()][];
            for (int index = 0; index < GetBlockCount(); index++)
            {
                blocks[index] = new byte[GetBlockSize()];
            }
        }

        /// <summary>
        /// Copies every block whole, including bytes past Length in the last block. The new buffer
        /// gets its own arrays, so later writes to either buffer do not show in the other.
        /// </summary>
        public ChunkedBuffer(ChunkedBuffer source)
        {
            length = source.Length;
            blockSize = source.GetBlockSize();
            blockCount = source.GetBlockCount();
            blocks = new byte[GetBlockCount()][];
            for (int index = 0; index < GetBlockCount(); index++)
            {
                blocks[index] = new byte[GetBlockSize()];
                Array.Copy(source.blocks[index], blocks[index], GetBlockSize());
            }
        }

        /// <summary>
        /// Builds a buffer of the given length holding the source bytes from offset onward, with
        /// the source's block size. Each new block is filled with up to blockSize bytes taken from
        /// at most two neighbouring source blocks.
        /// </summary>
        public ChunkedBuffer(ChunkedBuffer source, long offset, long length)
        {
            this.length = length;
            blockSize = source.GetBlockSize();
            long position;
            // Keeps the divisions below from dividing by zero. With a nonzero size, a length of 0
            // still gives zero blocks because both quotient and remainder are 0.
            if (GetBlockSize() == 0)
            {
                blockCount = 0;
            }
            else
            {
                blockCount = (int)(Length / GetBlockSize());
                if (Length % GetBlockSize() > 0L)
                {
                    int count = GetBlockCount();
                    blockCount = count + 1;
                }
            }
            blocks = new byte[GetBlockCount()][];
            position = offset;
            for (int index = 0; index < GetBlockCount(); index++)
            {
                blocks[index] = new byte[GetBlockSize()];
                // Example with blockSize 4 and offset 6: sourceBlock 1, sourceOffset 2, firstPart
                // 2. Source bytes 6 and 7 fill the first half of the new block, and the next
                // branch copies bytes 8 and 9.
                int sourceBlock = (int)(position / GetBlockSize());
                int sourceOffset = (int)(position % GetBlockSize());
                int firstPart = GetBlockSize() - sourceOffset;
                Buffer.BlockCopy(source.blocks[sourceBlock], sourceOffset, blocks[index], 0, firstPart);
                position += firstPart;
                // An aligned position makes firstPart equal blockSize, so the whole block comes
                // from one source block. The second copy runs only when the position is unaligned
                // and a next source block exists; otherwise the rest of this block stays zero.
                if (firstPart < GetBlockSize() && sourceBlock + 1 < source.GetBlockCount())
                {
                    Buffer.BlockCopy(source.blocks[sourceBlock + 1], 0, blocks[index], firstPart, GetBlockSize() - firstPart);
                    position += GetBlockSize() - firstPart;
                }
            }
        }

        /// <summary>
        /// Fills bytes offset through offset + count - 1 from the stream in order, one block piece
        /// at a time. No check compares the range with Length or with the number of blocks.
        /// </summary>
        public void ReadFrom(Stream stream, long offset, long count)
        {
            if (count == 0L)
            {
                return;
            }
            long end = offset + count;
            // Example with blockSize 65536, offset 65530 and count 10: end 65540, first block 0 at
            // offset 65530, last block 1 at offset 4. Six bytes go into block 0 and four into
            // block 1.
            int firstBlock = (int)(offset / GetBlockSize());
            int firstOffset = (int)(offset % GetBlockSize());
            int lastBlock = (int)(end / GetBlockSize());
            int lastOffset = (int)(end % GetBlockSize());
            for (int block = firstBlock; block <= lastBlock; block++)
            {
                int start = 0;
                int stop = GetBlockSize();
                if (block == firstBlock)
                {
                    start = firstOffset;
                }
                if (block == lastBlock)
                {
                    // When end falls exactly on a block boundary, lastBlock is the block after the
                    // range and may equal the block count, so the loop must stop without touching
                    // it. Example: offset 0 and count 65536 give lastBlock 1 and lastOffset 0;
                    // block 0 is read whole, then the loop breaks.
                    if (lastOffset == 0)
                    {
                        break;
                    }
                    stop = lastOffset;
                }
                // If the range lies in one block, start and stop are both set and chunk is their
                // difference.
                int chunk = stop - start;
                // ReadFully keeps reading until the piece is full or the stream ends.
                ReadFully(stream, blocks[block], start, chunk);
            }
        }

        /// <summary>
        /// Uses the same block walk as ReadFrom, writing each piece to the stream in ascending
        /// order. No range check is made against Length.
        /// </summary>
        public void WriteTo(Stream stream, long offset, long count)
        {
            if (count == 0L)
            {
                return;
            }
            int firstBlock = (int)(offset / GetBlockSize());
            int firstOffset = (int)(offset % GetBlockSize());
            int lastBlock = (int)((offset + count) / GetBlockSize());
            int lastOffset = (int)((offset + count) % GetBlockSize());
            for (int block = firstBlock; block <= lastBlock; block++)
            {
                int start = 0;
                int stop = GetBlockSize();
                if (block == firstBlock)
                {
                    start = firstOffset;
                }
                if (block == lastBlock)
                {
                    if (lastOffset == 0)
                    {
                        break;
                    }
                    stop = lastOffset;
                }
                int chunk = stop - start;
                // One Write call per block piece, so each call carries at most blockSize bytes.
                stream.Write(blocks[block], start, chunk);
            }
        }

        /// <summary>
        /// Copies count bytes between two buffers that may differ in block size and alignment. The
        /// walk follows the source blocks, and each piece goes to CopyFromArrayCore, which splits
        /// it again at the destination block boundaries.
        /// </summary>
        public static void CopyRange(ChunkedBuffer source, long sourceOffset, ChunkedBuffer destination, long destinationOffset, long count)
        {
            // Arguments are validated before any byte moves, so a rejected call leaves the
            // destination unchanged.
            if (source == null)
            {
                throw new ArgumentNullException(ResourceKeys.StringLookup.GetMessage(-1227216925 ^ -1227145045), ResourceKeys.StringLookup.GetMessage(-107796436 ^ -107851906));
            }
            if (sourceOffset < 0L)
            {
                throw unchecked(new ArgumentOutOfRangeException(ResourceKeys.StringLookup.GetMessage(-392512513 + 1865958121 ^ 1473485160), ResourceKeys.StringLookup.GetMessage(1062356848 - -734201445 ^ 1796483651)));
            }
            if (destination == null)
            {
                throw new ArgumentNullException(ResourceKeys.StringLookup.GetMessage(769507703 << 4 ^ -572690262), ResourceKeys.StringLookup.GetMessage(-637775386 ^ -637716992));
            }
            if (destinationOffset < 0L)
            {
                throw unchecked(new ArgumentOutOfRangeException(ResourceKeys.StringLookup.GetMessage(70466063 + 981864739 ^ 1052255020), ResourceKeys.StringLookup.GetMessage(-(-1471515619) ^ 1471472597)));
            }
            if (count < 0L)
            {
                throw new ArgumentOutOfRangeException(ResourceKeys.StringLookup.GetMessage(-343163743 ^ -343223259), ResourceKeys.StringLookup.GetMessage(-1227216925 ^ -1227141257));
            }
            // Comparing the remaining length with count rejects ranges that run past Length. A
            // count of zero passes, and the loop then copies nothing: a zero-length chunk, or an
            // immediate break on a boundary.
            if (source.Length - sourceOffset < count)
            {
                throw new ArgumentException(ResourceKeys.StringLookup.GetMessage(unchecked(-(1376176299)) ^ -1376231521));
            }
            if (destination.Length - destinationOffset < count)
            {
                throw new ArgumentException(ResourceKeys.StringLookup.GetMessage(-637775386 ^ -637716180));
            }
            long end = sourceOffset + count;
            int firstBlock = (int)(sourceOffset / source.GetBlockSize());
            int firstOffset = (int)(sourceOffset % source.GetBlockSize());
            int lastBlock = (int)(end / source.GetBlockSize());
            int lastOffset = (int)(end % source.GetBlockSize());
            // Tracks the destination position independently of the source block walk, since the
            // two block grids need not line up.
            long position = destinationOffset;
            for (int block = firstBlock; block <= lastBlock; block++)
            {
                int start = 0;
                int stop = source.GetBlockSize();
                if (block == firstBlock)
                {
                    start = firstOffset;
                }
                if (block == lastBlock)
                {
                    if (lastOffset == 0)
                    {
                        break;
                    }
                    stop = lastOffset;
                }
                int chunk = stop - start;
                CopyFromArrayCore(source.blocks[block], start, destination, position, chunk);
                // Advancing by the piece length keeps the destination position in step with the
                // source position.
                position += chunk;
            }
        }

        /// <summary>
        /// Validates the arguments the same way CopyRange does, then performs the whole copy in
        /// CopyFromArrayCore.
        /// </summary>
        public static void CopyFromArray(byte[] source, int sourceOffset, ChunkedBuffer destination, long destinationOffset, int count)
        {
            if (source == null)
            {
                throw new ArgumentNullException(ResourceKeys.StringLookup.GetMessage(453850986 ^ 453791778), ResourceKeys.StringLookup.GetMessage(1365550993 ^ 1365622979));
            }
            if (sourceOffset < 0)
            {
                throw new ArgumentOutOfRangeException(ResourceKeys.StringLookup.GetMessage(-748508215 >> 1 ^ -374328732), ResourceKeys.StringLookup.GetMessage(unchecked(-(836421526)) ^ -836476932));
            }
            if (destination == null)
            {
                throw new ArgumentNullException(ResourceKeys.StringLookup.GetMessage(-1227216925 ^ -1227145159), ResourceKeys.StringLookup.GetMessage(-748508215 >> 1 ^ -374328830));
            }
            if (destinationOffset < 0L)
            {
                throw new ArgumentOutOfRangeException(ResourceKeys.StringLookup.GetMessage(unchecked(-269789172 + -2142251449) ^ 1882867277), ResourceKeys.StringLookup.GetMessage(1583053887 >> 2 ^ 395818809));
            }
            if (count < 0)
            {
                throw new ArgumentOutOfRangeException(ResourceKeys.StringLookup.GetMessage(-688671256 ^ -688726676), ResourceKeys.StringLookup.GetMessage(1801346859 ^ 1801402303));
            }
            // Both length checks use subtraction against the remaining space, so an offset plus
            // count beyond the end throws ArgumentException before anything is written.
            if (source.Length - sourceOffset < count)
            {
                throw new ArgumentException(ResourceKeys.StringLookup.GetMessage(1396435778 ^ 1396343688));
            }
            if (destination.Length - destinationOffset < count)
            {
                throw new ArgumentException(ResourceKeys.StringLookup.GetMessage(-27373853 ^ -27318743));
            }
            CopyFromArrayCore(source, sourceOffset, destination, destinationOffset, count);
        }

        /// <summary>
        /// Performs no argument checks, so callers must already have ensured that both ranges fit.
        /// Writes count bytes from a flat array into the destination blocks, advancing the array
        /// position by each piece.
        /// </summary>
        private static void CopyFromArrayCore(byte[] source, int sourceOffset, ChunkedBuffer destination, long destinationOffset, int count)
        {
            if (count == 0)
            {
                return;
            }
            // Example with blockSize 65536, destinationOffset 65530 and count 10: 6 bytes from
            // source[sourceOffset] go to the end of block 0, then 4 bytes from source[sourceOffset
            // + 6] go to the start of block 1.
            long end = destinationOffset + count;
            int firstBlock = (int)(destinationOffset / destination.GetBlockSize());
            int firstOffset = (int)(destinationOffset % destination.GetBlockSize());
            int lastBlock = (int)(end / destination.GetBlockSize());
            int lastOffset = (int)(end % destination.GetBlockSize());
            int position = sourceOffset;
            for (int block = firstBlock; block <= lastBlock; block++)
            {
                int start = 0;
                int stop = destination.GetBlockSize();
                if (block == firstBlock)
                {
                    start = firstOffset;
                }
                if (block == lastBlock)
                {
                    if (lastOffset == 0)
                    {
                        break;
                    }
                    stop = lastOffset;
                }
                int chunk = stop - start;
                Buffer.BlockCopy(source, position, destination.blocks[block], start, chunk);
                position += chunk;
            }
        }

        /// <summary>
        /// The reverse of CopyFromArray: the block walk follows the buffer, and each piece lands at
        /// the next position of the flat array.
        /// </summary>
        public static void CopyToArray(ChunkedBuffer source, long sourceOffset, byte[] destination, int destinationOffset, int count)
        {
            if (source == null)
            {
                throw new ArgumentNullException(ResourceKeys.StringLookup.GetMessage(769507703 << 4 ^ -572690376), ResourceKeys.StringLookup.GetMessage(-1184960332 ^ -1184917530));
            }
            if (sourceOffset < 0L)
            {
                throw new ArgumentOutOfRangeException(ResourceKeys.StringLookup.GetMessage(315346064 ^ 315271952), ResourceKeys.StringLookup.GetMessage(unchecked(1029908452 + 410105151) ^ 1440070325));
            }
            if (destination == null)
            {
                throw new ArgumentNullException(ResourceKeys.StringLookup.GetMessage(848741205 ^ 848798863), ResourceKeys.StringLookup.GetMessage(2076390308 ^ 2076333122));
            }
            if (destinationOffset < 0)
            {
                throw new ArgumentOutOfRangeException(ResourceKeys.StringLookup.GetMessage(1567822310 ^ 1567783416), ResourceKeys.StringLookup.GetMessage(-616501782 ^ -2056144707 ^ 1580219745));
            }
            if (count < 0)
            {
                throw new ArgumentOutOfRangeException(ResourceKeys.StringLookup.GetMessage(627685273 ^ 627629853), ResourceKeys.StringLookup.GetMessage(1801346859 ^ 1801402303));
            }
            // A count of zero passes both checks and the loop then copies zero bytes, so nothing
            // is written.
            if (source.Length - sourceOffset < count)
            {
                throw new ArgumentException(ResourceKeys.StringLookup.GetMessage(-107796436 ^ -107855642));
            }
            if (destination.Length - destinationOffset < count)
            {
                throw new ArgumentException(ResourceKeys.StringLookup.GetMessage(-342819732 ^ -342780762));
            }
            long end = sourceOffset + count;
            int firstBlock = (int)(sourceOffset / source.GetBlockSize());
            int firstOffset = (int)(sourceOffset % source.GetBlockSize());
            int lastBlock = (int)(end / source.GetBlockSize());
            int lastOffset = (int)(end % source.GetBlockSize());
            int position = destinationOffset;
            for (int block = firstBlock; block <= lastBlock; block++)
            {
                int start = 0;
                int stop = source.GetBlockSize();
                if (block == firstBlock)
                {
                    start = firstOffset;
                }
                if (block == lastBlock)
                {
                    if (lastOffset == 0)
                    {
                        break;
                    }
                    stop = lastOffset;
                }
                int chunk = stop - start;
                Buffer.BlockCopy(source.blocks[block], start, destination, position, chunk);
                position += chunk;
            }
        }

        /// <summary>
        /// A count of zero returns before any check, so a zero pointer or a null destination with
        /// zero count raises nothing. The destination offset is an int here, unlike the long
        /// offsets the other copy methods take.
        /// </summary>
        public static void CopyFromPointer(IntPtr source, ChunkedBuffer destination, int destinationOffset, long count)
        {
            if (count == 0L)
            {
                return;
            }
            if (source == IntPtr.Zero)
            {
                throw new ArgumentNullException(ResourceKeys.StringLookup.GetMessage(-1189049083 ^ -1188959667), ResourceKeys.StringLookup.GetMessage(unchecked(-(-1440148036)) ^ 1440189718));
            }
            if (destination == null)
            {
                throw new ArgumentNullException(ResourceKeys.StringLookup.GetMessage(1082718080 ^ 1082757210), ResourceKeys.StringLookup.GetMessage(unchecked(-1345871030 - 697204467) ^ -2043133007));
            }
            if (destinationOffset < 0L)
            {
                throw new ArgumentOutOfRangeException(ResourceKeys.StringLookup.GetMessage(589174110 ^ 589266240), ResourceKeys.StringLookup.GetMessage(-455327446 ^ -455268068));
            }
            if (count < 0L)
            {
                throw new ArgumentOutOfRangeException(ResourceKeys.StringLookup.GetMessage(627685273 ^ 627629853), ResourceKeys.StringLookup.GetMessage(-1082873758 ^ -1082801930));
            }
            // Only the destination range can be checked; how many bytes are readable at the
            // pointer is not known here.
            if (destination.Length - destinationOffset < count)
            {
                throw new ArgumentException(ResourceKeys.StringLookup.GetMessage(-688671256 ^ -688726750));
            }
            long end = destinationOffset + count;
            // destinationOffset is an int, so these two steps need no cast, while end is a long
            // and does.
            int firstBlock = destinationOffset / destination.GetBlockSize();
            int firstOffset = destinationOffset % destination.GetBlockSize();
            int lastBlock = (int)(end / destination.GetBlockSize());
            int lastOffset = (int)(end % destination.GetBlockSize());
            IntPtr pointer = source;
            for (int block = firstBlock; block <= lastBlock; block++)
            {
                int start = 0;
                int stop = destination.GetBlockSize();
                if (block == firstBlock)
                {
                    start = firstOffset;
                }
                if (block == lastBlock)
                {
                    if (lastOffset == 0)
                    {
                        break;
                    }
                    stop = lastOffset;
                }
                int chunk = stop - start;
                // Reads chunk bytes from unmanaged memory at pointer, so the caller must supply
                // count readable bytes starting at source.
                Marshal.Copy(pointer, destination.blocks[block], start, chunk);
                // Advances the unmanaged pointer by the same amount as the block position, so
                // consecutive pieces are read back to back.
                pointer = IntPtr.Add(pointer, chunk);
            }
        }

        /// <summary>
        /// Mirror of CopyFromPointer: writes count bytes from the buffer to unmanaged memory, so
        /// the caller must supply count writable bytes at destination. A count of zero passes the
        /// checks and writes nothing.
        /// </summary>
        public static void CopyToPointer(ChunkedBuffer source, long sourceOffset, IntPtr destination, long count)
        {
            if (source == null)
            {
                throw new ArgumentNullException(ResourceKeys.StringLookup.GetMessage(-1562532477 ^ -1562590517), ResourceKeys.StringLookup.GetMessage(1785891833 ^ -1848086481 ^ -72639356));
            }
            if (sourceOffset < 0L)
            {
                throw new ArgumentOutOfRangeException(ResourceKeys.StringLookup.GetMessage(-834504734 ^ -834465694), ResourceKeys.StringLookup.GetMessage(unchecked(-(2041915372)) ^ -2041856126));
            }
            if (destination == IntPtr.Zero)
            {
                throw new ArgumentNullException(ResourceKeys.StringLookup.GetMessage(unchecked(-(1299946682)) ^ -1299905380), ResourceKeys.StringLookup.GetMessage(-1006953202 ^ -1006994712));
            }
            if (count < 0L)
            {
                throw new ArgumentOutOfRangeException(ResourceKeys.StringLookup.GetMessage(-1555683618 ^ -1555607974), ResourceKeys.StringLookup.GetMessage(627685273 ^ 627629837));
            }
            if (source.Length - sourceOffset < count)
            {
                throw new ArgumentException(ResourceKeys.StringLookup.GetMessage(unchecked(-(-1585741749)) ^ 1585780607));
            }
            long end = sourceOffset + count;
            int firstBlock = (int)(sourceOffset / source.GetBlockSize());
            int firstOffset = (int)(sourceOffset % source.GetBlockSize());
            int lastBlock = (int)(end / source.GetBlockSize());
            int lastOffset = (int)(end % source.GetBlockSize());
            IntPtr pointer = destination;
            for (int block = firstBlock; block <= lastBlock; block++)
            {
                int start = 0;
                int stop = source.GetBlockSize();
                if (block == firstBlock)
                {
                    start = firstOffset;
                }
                if (block == lastBlock)
                {
                    if (lastOffset == 0)
                    {
                        break;
                    }
                    stop = lastOffset;
                }
                int chunk = stop - start;
                // Each call copies one block piece into unmanaged memory, and the next line moves
                // the pointer past it.
                Marshal.Copy(source.blocks[block], start, pointer, chunk);
                pointer = IntPtr.Add(pointer, chunk);
            }
        }

        public long Length => length;

        [System.Runtime.CompilerServices.SpecialName]
        public int GetBlockSize()
        {
            return blockSize;
        }

        [System.Runtime.CompilerServices.SpecialName]
        public int GetBlockCount()
        {
            return blockCount;
        }

        /// <summary>
        /// Returns the stored array itself, so writes through it change this buffer. Its length is
        /// always blockSize, also for the last block, whose bytes past Length are included.
        /// </summary>
        public byte[] GetBlock(int index)
        {
            if (index < 0)
            {
                throw new ArgumentOutOfRangeException(ResourceKeys.StringLookup.GetMessage(-2029649068 ^ -2029556802), ResourceKeys.StringLookup.GetMessage(unchecked(978487190 + 543240757) ^ 1521668403));
            }
            if (index >= GetBlockCount())
            {
                throw new ArgumentOutOfRangeException(ResourceKeys.StringLookup.GetMessage(1208552008 >> 6 ^ 18959555), ResourceKeys.StringLookup.GetMessage(769507703 << 4 ^ -572717964));
            }
            return blocks[index];
        }

        [System.Runtime.CompilerServices.SpecialName]
        public byte GetByte(long index)
        {
            // Only the upper bound is tested, and index Length - 1 is the last valid byte. A
            // negative index gives a negative offset or block number, because C# division
            // truncates toward zero, and the array access then throws IndexOutOfRangeException
            // itself.
            if (index > Length - 1L)
            {
                throw new IndexOutOfRangeException();
            }
            // Example: with blockSize 65536, index 70000 maps to block 1 at offset 4464.
            int block = (int)(index / GetBlockSize());
            int offset = (int)(index % GetBlockSize());
            return blocks[block][offset];
        }

        [System.Runtime.CompilerServices.SpecialName]
        public void SetByte(long index, byte value)
        {
            // Uses the same bounds rule and block mapping as GetByte, then writes the byte in
            // place.
            if (index > Length - 1L)
            {
                throw new IndexOutOfRangeException();
            }
            int block = (int)(index / GetBlockSize());
            int offset = (int)(index % GetBlockSize());
            blocks[block][offset] = value;
        }

        /// <summary>
        /// Repeats Stream.Read because one call may return fewer bytes than asked for.
        /// </summary>
        private static void ReadFully(Stream stream, byte[] buffer, int offset, int count)
        {
            int total = 0;
            while (count > 0)
            {
                int read = stream.Read(buffer, offset + total, count);
                // A return of 0 means end of stream, so the loop stops. The rest of the requested
                // range keeps its previous contents and no exception is raised.
                if (read == 0)
                {
                    break;
                }
                else
                {
                    total += read;
                    // Shrinking count means each later Read asks only for the bytes still missing,
                    // placed after those already read.
                    count -= read;
                }
            }
        }
    }
}
