using System.Text;
using hBiZuTzSHSt3Tbeadkv;
using jB7ZgEzpdUItLy7NtDo;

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
			byte[] bytes = Encoding.ASCII.GetBytes(value ? "true" : "false");
			writer.Write(bytes, 0, bytes.Length);
		}

		public override void Accept(IVisitor visitor)
		{
			visitor.Visit(this);
		}
	}
}
