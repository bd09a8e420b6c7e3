using ObjectTypes;
using Document.Strings;
using PdfStrings;

namespace ReferenceModels
{
	/// <summary>
	/// A text string of the document as the bytes it is stored with; the Evaluator decodes it. The
	/// tag keeps one object made from the string, such as its date.
	/// </summary>
	internal class Reference
	{
		private readonly PdfNameObject value;

		private object tag;

		private Reference(PdfNameObject value)
		{
			this.value = value;
		}

		public static Reference FromBytes(byte[] data)
		{
			return new Reference(new BinaryOperand(data));
		}

		public static Reference Create(byte[] data) => FromBytes(data);

		/// <summary>
		/// Wraps a string object of the document, so a change through the reference changes it.
		/// </summary>
		public static Reference CreateFromPOS(PdfObject value)
		{
			return new Reference(value.AsString());
		}

		public byte[] GetBytes() => value.GetBytes();

		/// <summary>
		/// The decoded text of the string.
		/// </summary>
		public string AsString() => Evaluation.Evaluator.Decode(value.GetBytes());

		public PdfNameObject GetStream() => value;

		public object GetTag() => tag;

		public void SetTag(object value)
		{
			tag = value;
		}
	}
}
