/*
 * Reads fixed-size numbers and raw bytes from a stream at its current position. Some methods use
 * the machine byte order through BitConverter, and the BigEndian methods go through
 * EndianConverter. PushPosition and PopPosition save and restore positions in last-in, first-out
 * order, so a caller can jump elsewhere and come back. A reader built from a file path, a byte
 * array or a chunked buffer creates its own stream and disposes it. A reader given a Stream leaves
 * that stream open.
 */
namespace Binary
{
    internal class BinaryStreamReader : System.IDisposable
    {
        /// <summary>
        /// Saved positions; each PopPosition needs an earlier PushPosition, or Stack.Pop throws
        /// InvalidOperationException.
        /// </summary>
        private readonly System.Collections.Generic.Stack<long> positionStack;
        private bool disposed;
        /// <summary>
        /// True only for streams created by this class; it decides whether Dispose closes the
        /// stream.
        /// </summary>
        private readonly bool ownsStream;
        private readonly System.IO.Stream stream;

        public BinaryStreamReader(System.IO.Stream input)
        {
            positionStack = new System.Collections.Generic.Stack<long>();
            stream = input;
            ownsStream = false;
        }

        public BinaryStreamReader(string path)
        {
            positionStack = new System.Collections.Generic.Stack<long>();
            // Opens the file read-only; a missing file makes the FileStream constructor throw.
            stream = new System.IO.FileStream(path, System.IO.FileMode.Open, System.IO.FileAccess.Read);
            ownsStream = true;
        }

        public BinaryStreamReader(byte[] data)
        {
            positionStack = new System.Collections.Generic.Stack<long>();
            stream = new System.IO.MemoryStream(data);
            ownsStream = true;
        }

        public BinaryStreamReader(Chunking.ChunkedBuffer buffer)
        {
            positionStack = new System.Collections.Generic.Stack<long>();
            stream = new ByteSources.ByteSourceWrapper(buffer);
            ownsStream = true;
        }

        public System.IO.Stream BaseStream
        {
            get
            {
                return stream;
            }
        }

        /// <summary>
        /// Both get and set go straight to the underlying stream, so setting Position needs a
        /// seekable stream.
        /// </summary>
        public long Position
        {
            get
            {
                return BaseStream.Position;
            }
            set
            {
                BaseStream.Position = value;
            }
        }

        public long Length
        {
            get
            {
                return BaseStream.Length;
            }
        }

        public void PushPosition()
        {
            // Saves the current position so that a later PopPosition returns to it; pairs nest,
            // for example push at 10, push at 40, pop back to 40, then pop back to 10.
            positionStack.Push(Position);
        }

        public void PopPosition()
        {
            Position = positionStack.Pop();
        }

        public int ReadInt32()
        {
            byte[] buffer = new byte[4];
            BaseStream.Read(buffer, 0, 4);
            // Uses machine byte order, which is little-endian on common platforms; there, bytes 01
            // 00 00 00 give 1.
            return System.BitConverter.ToInt32(buffer, 0);
        }

        public long ReadInt64()
        {
            byte[] buffer = new byte[8];
            BaseStream.Read(buffer, 0, 8);
            return System.BitConverter.ToInt64(buffer, 0);
        }

        public uint ReadUInt32()
        {
            byte[] buffer = new byte[4];
            BaseStream.Read(buffer, 0, 4);
            return System.BitConverter.ToUInt32(buffer, 0);
        }

        public short ReadInt16()
        {
            byte[] buffer = new byte[2];
            BaseStream.Read(buffer, 0, 2);
            return System.BitConverter.ToInt16(buffer, 0);
        }

        public ushort ReadUInt16()
        {
            byte[] buffer = new byte[2];
            BaseStream.Read(buffer, 0, 2);
            return System.BitConverter.ToUInt16(buffer, 0);
        }

        public uint ReadUInt32BigEndian()
        {
            byte[] buffer = new byte[4];
            BaseStream.Read(buffer, 0, 4);
            return ByteOrder.EndianConverter.ToUInt32(buffer, 0);
        }

        public ulong ReadUInt64BigEndian()
        {
            byte[] buffer = new byte[8];
            BaseStream.Read(buffer, 0, 8);
            return ByteOrder.EndianConverter.ToUInt64(buffer, 0);
        }

        public ushort ReadUInt16BigEndian()
        {
            byte[] buffer = new byte[2];
            BaseStream.Read(buffer, 0, 2);
            return ByteOrder.EndianConverter.ToUInt16(buffer, 0);
        }

        public short ReadInt16BigEndian()
        {
            byte[] buffer = new byte[2];
            BaseStream.Read(buffer, 0, 2);
            return ByteOrder.EndianConverter.ToInt16(buffer, 0);
        }

        public byte ReadByte()
        {
            int value = BaseStream.ReadByte();
            // Stream.ReadByte returns -1 at end of stream, which is turned into
            // EndOfStreamException here instead of a byte value.
            if (value < 0)
            {
                throw new System.IO.EndOfStreamException();
            }
            return (byte)value;
        }

        public byte[] ReadBytes(int count)
        {
            byte[] buffer = new byte[count];
            BaseStream.Read(buffer, 0, count);
            return buffer;
        }

        public float ReadSingle()
        {
            byte[] buffer = new byte[4];
            BaseStream.Read(buffer, 0, 4);
            return System.BitConverter.ToSingle(buffer, 0);
        }

        /// <summary>
        /// Two bytes are read as one UTF-16 code unit in machine byte order.
        /// </summary>
        public char ReadChar()
        {
            byte[] buffer = new byte[2];
            BaseStream.Read(buffer, 0, 2);
            return System.BitConverter.ToChar(buffer, 0);
        }

        protected virtual void Dispose(bool disposing)
        {
            // The disposed flag makes repeat calls do nothing, and a stream passed in by the
            // caller is never disposed here.
            if (!disposed)
            {
                if (disposing && ownsStream)
                {
                    BaseStream.Dispose();
                }
                disposed = true;
            }
        }

        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }
    }
}
