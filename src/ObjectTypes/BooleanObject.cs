/*
 * Holds a PDF boolean that marks itself dirty when changed through SetValue and clones to a
 * separate object with the same value. Write sends its keyword, looked up by a key the value
 * selects, as ASCII bytes.
 */
using System.Text;
using ContentWriting;
using ObjectVisitors;

namespace ObjectTypes
{
	internal class BooleanObject : PdfObject
	{
		private bool value;

		public BooleanObject(bool value)
		{
			this.value = value;
		}

		public bool GetValue() => value;

		public void SetValue(bool value)
		{
			this.value = value;
			MarkDirty();
		}

		public override bool IsBoolean() => true;

		public override PdfObject Clone() => new BooleanObject(value);

		public override void Write(IContentWriter writer)
		{
			byte[] bytes = Encoding.ASCII.GetBytes(ResourceKeys.StringLookup.GetMessage(value ? 1493845119 ^ 1493918623 : -794504410 ^ -794430220));
			writer.Write(bytes, 0, bytes.Length);
		}

		public override void Accept(IVisitor visitor)
		{
			visitor.Visit(this);
		}
	}
}
