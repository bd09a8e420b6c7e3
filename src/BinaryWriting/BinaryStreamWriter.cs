namespace BinaryWriting
{
    /// <summary>
    /// Writes numbers to a stream through EndianConverter. Only streams this class opens itself are
    /// closed on dispose.
    /// </summary>
    internal class BinaryStreamWriter : System.IDisposable
    {
        private bool disposed;
        private readonly bool ownsStream;
        private readonly System.IO.Stream stream;

        public BinaryStreamWriter(System.IO.Stream output)
        {
            stream = output;
            // A stream passed in stays open after Dispose, and the caller keeps ownership of it.
            ownsStream = false;
        }

        public BinaryStreamWriter(string path)
        {
            // Create truncates an existing file, so no old bytes remain after the new ones.
            stream = new System.IO.FileStream(path, System.IO.FileMode.Create, System.IO.FileAccess.Write);
            ownsStream = true;
        }

        public BinaryStreamWriter(byte[] data)
        {
            // The MemoryStream wraps the given array and cannot grow, so writing past data.Length
            // throws NotSupportedException.
            stream = new System.IO.MemoryStream(data);
            ownsStream = true;
        }

        public System.IO.Stream BaseStream
        {
            get
            {
                return stream;
            }
        }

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

        public void WriteInt16(short value)
        {
            // The byte order comes from EndianConverter, and the number of bytes written is the
            // length of the array it returns.
            byte[] buffer = ByteOrder.EndianConverter.GetBytes(value);
            BaseStream.Write(buffer, 0, buffer.Length);
        }

        public void WriteUInt16(ushort value)
        {
            byte[] buffer = ByteOrder.EndianConverter.GetBytes(value);
            BaseStream.Write(buffer, 0, buffer.Length);
        }

        public void WriteUInt32(uint value)
        {
            byte[] buffer = ByteOrder.EndianConverter.GetBytes(value);
            BaseStream.Write(buffer, 0, buffer.Length);
        }

        public void WriteUInt64(ulong value)
        {
            byte[] buffer = ByteOrder.EndianConverter.GetBytes(value);
            BaseStream.Write(buffer, 0, buffer.Length);
        }

        public void WriteByte(byte value)
        {
            BaseStream.WriteByte(value);
        }

        public void WriteBytes(byte[] data)
        {
            BaseStream.Write(data, 0, data.Length);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (!disposed)
            {
                // The disposed flag makes repeat calls harmless, and a borrowed stream is never
                // closed here.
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
