/*
 * Represents the PDF null object: IsNull is true, Clone gives a fresh instance, and Write sends
 * its keyword, looked up from StringLookup, as ASCII bytes.
 */
using System.Text;
using ContentWriting;
using ObjectVisitors;

namespace ObjectTypes
{
	internal class NullValue : PdfObject
	{
		public override bool IsNull() => true;

		public override PdfObject Clone() => new NullValue();

		public override void Write(IContentWriter writer)
		{
			byte[] bytes = Encoding.ASCII.GetBytes(ResourceKeys.StringLookup.GetMessage(1946879252 >> 6 ^ 30477304));
			writer.Write(bytes, 0, bytes.Length);
		}

		public override void Accept(IVisitor visitor)
		{
			visitor.Visit(this);
		}
	}
}
