/*
 * Represents a name value by holding a CMapOperator symbol, either looked up from a string through
 * CMapOperator.Get or passed in directly. The name, the written output and every copy all go
 * through that one symbol.
 */
using ObjectTypes;
using ContentWriting;
using ObjectVisitors;
using KeyModels;

namespace Document.Names
{
	[System.Diagnostics.DebuggerDisplay("({Name})")]
	internal class NameObject : PdfObject
	{
		private readonly CMapOperator symbol;

		public NameObject(string name)
		{
			symbol = CMapOperator.Get(name);
		}

		public NameObject(CMapOperator symbol)
		{
			this.symbol = symbol;
		}

		public CMapOperator Symbol => symbol;

		public string Name => Symbol.Name;

		public override bool IsName()
		{
			return true;
		}

		public override bool IsSimpleValue()
		{
			return true;
		}

		public override bool IsTextual()
		{
			return false;
		}

		protected internal override void MarkDirty()
		{
			SetModified(direct: true);
		}

		/// <summary>
		/// Clone and Duplicate both build a new wrapper around the same symbol reference rather
		/// than a copied symbol.
		/// </summary>
		public override PdfObject Clone()
		{
			return new NameObject(Symbol);
		}

		public override PdfObject Duplicate()
		{
			return new NameObject(Symbol);
		}

		public override void Write(IContentWriter writer)
		{
			Symbol.WriteTo(writer);
		}

		public override void Accept(IVisitor visitor)
		{
			visitor.Visit(this);
		}
	}
}
