using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using ArrayTypes;
using Chunking;
using DictionaryTypes;
using PdfIntegers;
using Security;
using KeyModels;
using PdfStrings;
using ObjectTypes;
using PdfStreams;
using ResourceKeys;
using SaveSettings;
using Writing;
using PdfReferences;

namespace Serialization
{
	/// <summary>
	/// Writes a document as a new file: the header, every object reachable from the trailer's Root
	/// and Info, numbered anew from 1, the cross-reference table, the trailer (Size, Root, Info, ID
	/// and, for an encrypted save, Encrypt) and startxref.
	/// </summary>
	internal partial class DocumentSerializer
	{
		private readonly WriteContext context;

		private readonly List<long> offsets = new List<long>();

		private DecryptionContext security;

		public DocumentSerializer(WriteContext context)
		{
			this.context = context;
		}

		/// <summary>
		/// Writes the objects that this trailer's Root and Info lead to. The trailer's ID is kept,
		/// or a new one made; under encryption its first part keys the file.
		/// </summary>
		public void Write(DictionaryObject trailer, Stream stream)
		{
			context.Open(stream);
			offsets.Clear();
			context.Write("%PDF-" + context.Version + "\n%\u00e2\u00e3\u00cf\u00d3\n");
			WidthArray id = trailer.LookupArray(CMapOperator.ID);
			if (id == null)
			{
				byte[] unique = Guid.NewGuid().ToByteArray();
				id = new WidthArray();
				id.Add(new HexStringObject(unique));
				id.Add(new HexStringObject(unique));
			}
			EncryptionInfo encryption = context.GetEncryption();
			security = encryption == null ? null : DecryptionContext.Create(encryption.UserPassword, encryption.OwnerPassword, encryption.Permissions, encryption.KeyBits, encryption.Aes, ((PdfNameObject)id.Get(0)).Data);
			DictionaryObject written = new DictionaryObject();
			written.Add(CMapOperator.Size, new PdfInteger(0));
			foreach (CMapOperator key in new[] { CMapOperator.Root, CMapOperator.Info })
			{
				PdfObject value = trailer.GetRaw(key);
				if (value != null)
				{
					PdfReference reference = value as PdfReference ?? new PdfReference(null, value);
					written.Add(key, reference);
					context.GetObjectNumber(reference);
				}
			}
			for (PdfReference next = context.Next(); next != null; next = context.Next())
			{
				WriteObject(next.GetWrapped() ?? new NullValue(), true);
			}
			if (security != null)
			{
				// The encryption dictionary comes last, and its strings stay as they are.
				PdfReference reference = new PdfReference(null, security.GetDictionary());
				written.Add(CMapOperator.Encrypt, reference);
				context.GetObjectNumber(reference);
				WriteObject(context.Next().GetWrapped(), false);
			}
			written.Add(CMapOperator.ID, id);
			written.Add(CMapOperator.Size, new PdfInteger(context.Count + 1));
			long start = context.Position;
			context.Write(StringLookup.GetMessage(1410085979 ^ 1410146149) + "\n0 " + (context.Count + 1) + "\n0000000000 65535 " + StringLookup.GetMessage(65565121 ^ 65626065) + "\r\n");
			foreach (long offset in offsets)
			{
				context.Write(offset.ToString("D10", CultureInfo.InvariantCulture) + " 00000 " + StringLookup.GetMessage(-1824035525 ^ -1824111823) + "\r\n");
			}
			context.Write(StringLookup.GetMessage(1795043136 ^ 1795097832) + "\n");
			written.Write(context);
			context.Write("\nstartxref\n" + start.ToString(CultureInfo.InvariantCulture) + "\n%%EOF\n");
			stream.Flush();
		}

		/// <summary>
		/// Writes the next numbered object at the offset its table entry records.
		/// </summary>
		private void WriteObject(PdfObject value, bool encrypt)
		{
			int number = offsets.Count + 1;
			offsets.Add(context.Position);
			context.Write(number.ToString(CultureInfo.InvariantCulture) + " 0 " + StringLookup.GetMessage(70834) + "\n");
			PdfStream stream = value as PdfStream;
			if (stream != null && stream.GetEncryptor() != null)
			{
				// Data read from an encrypted file is decrypted, so that Write encodes it afresh.
				stream.GetDecodedData();
				stream.SetEncryptor(null);
			}
			if (security != null && encrypt)
			{
				value = Encrypted(value, stream, (uint)number);
			}
			value.Write(context);
			context.Write("\n" + StringLookup.GetMessage(70896) + "\n");
		}

		/// <summary>
		/// A copy of the object with its strings, and a stream's data, encrypted under the key of
		/// the number it is written with; the document keeps its own plain objects.
		/// </summary>
		private PdfObject Encrypted(PdfObject value, PdfStream stream, uint number)
		{
			PdfObject copy = (stream == null ? value : stream.GetDictionary()).Duplicate();
			EncryptStrings(copy, number);
			if (stream == null)
			{
				return copy;
			}
			stream.Encode();
			ChunkedBuffer data = security.EncryptStream(stream.GetRawData(), number, 0u);
			((DictionaryObject)copy).Set(CMapOperator.Length, new PdfInteger((int)data.Length));
			return new PdfStream((DictionaryObject)copy, data, null);
		}

		private void EncryptStrings(PdfObject value, uint number)
		{
			if (value is PdfNameObject text)
			{
				text.Data = security.Encrypt(text.Data, number, 0u);
			}
			else if (value is DictionaryObject dictionary)
			{
				foreach (CMapOperator key in dictionary.GetKeys())
				{
					EncryptStrings(dictionary.GetRaw(key), number);
				}
			}
			else if (value is WidthArray array)
			{
				foreach (PdfObject item in array)
				{
					EncryptStrings(item, number);
				}
			}
		}
	}
}
