using System;
using System.IO;
using Chunking;

namespace ByteSources
{
	/// <summary>
	/// A seekable stream over a ChunkedBuffer; writes go into the buffer, whose length is fixed.
	/// </summary>
	internal class ByteSourceWrapper : Stream
	{
		private readonly ChunkedBuffer buffer;

		private long position;

		public ByteSourceWrapper(ChunkedBuffer buffer)
		{
			this.buffer = buffer ?? throw new ArgumentNullException(nameof(buffer));
		}

		public ByteSourceWrapper(byte[] data) : this(FromArray(data))
		{
		}

		private static ChunkedBuffer FromArray(byte[] data)
		{
			ChunkedBuffer buffer = new ChunkedBuffer(data.Length);
			ChunkedBuffer.CopyFromArray(data, 0, buffer, 0L, data.Length);
			return buffer;
		}

		public ChunkedBuffer GetBuffer() => buffer;

		public override bool CanRead => true;

		public override bool CanSeek => true;

		public override bool CanWrite => true;

		public override long Length => buffer.Length;

		public override long Position
		{
			get
			{
				return position;
			}
			set
			{
				if (value < 0L)
				{
					throw new ArgumentOutOfRangeException(nameof(value));
				}
				position = value;
			}
		}

		public override int Read(byte[] array, int offset, int count)
		{
			int read = (int)Math.Max(0L, Math.Min(count, buffer.Length - position));
			ChunkedBuffer.CopyToArray(buffer, position, array, offset, read);
			position += read;
			return read;
		}

		public override int ReadByte()
		{
			if (position >= buffer.Length)
			{
				return -1;
			}
			return buffer.GetByte(position++);
		}

		public override void Write(byte[] array, int offset, int count)
		{
			ChunkedBuffer.CopyFromArray(array, offset, buffer, position, count);
			position += count;
		}

		public override long Seek(long offset, SeekOrigin origin)
		{
			switch (origin)
			{
			case SeekOrigin.Current:
				offset += position;
				break;
			case SeekOrigin.End:
				offset += buffer.Length;
				break;
			}
			Position = offset;
			return position;
		}

		public override void SetLength(long value)
		{
			throw new NotSupportedException();
		}

		public override void Flush()
		{
		}
	}
}
