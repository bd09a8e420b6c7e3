using System.Text;
using ContentWriting;
using ObjectVisitors;

namespace ObjectTypes
{
	/// <summary>
	/// A comment, kept with its leading "%"; it is written on a line of its own.
	/// </summary>
	internal class StringValue : PdfObject
	{
		private readonly string text;

		public StringValue(string text)
		{
			this.text = text;
		}

		public string GetText() => text;

		public override bool IsComment() => true;

		public override PdfObject Clone() => new StringValue(text);

		public override void Write(IContentWriter writer)
		{
			byte[] bytes = Encoding.ASCII.GetBytes(text);
			writer.Write(bytes, 0, bytes.Length);
			writer.WriteByte(10);
		}

		public override void Accept(IVisitor visitor)
		{
			visitor.Visit(this);
		}
	}
}
