using System.Collections.Generic;
using System.IO;
using System.Text;
using Chunking;
using ContentWriting;
using ObjectTypes;
using PdfVersions;
using SaveSettings;
using PdfReferences;

namespace Writing
{
	/// <summary>
	/// The output of a save: its settings, the count of bytes written and the number each
	/// referenced object is written under. Objects are numbered from 1 in the order they are
	/// first referenced, and each one waits in a queue until the serializer writes it.
	/// </summary>
	internal class WriteContext : IContentWriter
	{
		private readonly Dictionary<PdfObject, int> numbers = new Dictionary<PdfObject, int>();

		private readonly Queue<PdfReference> pending = new Queue<PdfReference>();

		private EncryptionInfo encryption;

		private Stream output;

		public PdfVersion Version { get; set; } = new PdfVersion(1, 7);

		public long Position { get; private set; }

		/// <summary>
		/// The count of numbered objects.
		/// </summary>
		public int Count => numbers.Count;

		public EncryptionInfo GetEncryption() => encryption;

		public void SetEncryption(EncryptionInfo value)
		{
			encryption = value;
		}

		/// <summary>
		/// Starts a new file on the stream: no bytes, no numbers.
		/// </summary>
		public void Open(Stream stream)
		{
			output = stream;
			Position = 0L;
			numbers.Clear();
			pending.Clear();
		}

		public void WriteByte(byte value)
		{
			output.WriteByte(value);
			Position++;
		}

		public void Write(byte[] buffer, int offset, int count)
		{
			output.Write(buffer, offset, count);
			Position += count;
		}

		public void Write(ChunkedBuffer buffer, long offset, long count)
		{
			buffer.WriteTo(output, offset, count);
			Position += count;
		}

		/// <summary>
		/// Writes text one byte a character (ISO 8859-1).
		/// </summary>
		public void Write(string text)
		{
			byte[] bytes = Encoding.GetEncoding(28591).GetBytes(text);
			Write(bytes, 0, bytes.Length);
		}

		/// <summary>
		/// References to one object share its number; a reference whose object is gone gets one
		/// of its own.
		/// </summary>
		public int GetObjectNumber(PdfReference reference)
		{
			PdfObject target = reference.GetWrapped() ?? reference;
			if (!numbers.TryGetValue(target, out int number))
			{
				number = numbers.Count + 1;
				numbers.Add(target, number);
				pending.Enqueue(reference);
			}
			return number;
		}

		/// <summary>
		/// The next numbered object not written yet, in number order; null when all are written.
		/// </summary>
		public PdfReference Next() => pending.Count == 0 ? null : pending.Dequeue();
	}
}
