using DictionaryTypes;
using KeyModels;
using LayoutAttributes;

namespace ListAttributes
{
	// The values the structure view labels, each in the order of the PDF names it is read from.
	internal enum ListNumberingStyle
	{
		Unordered,
		Ordered,
		Lower_Roman,
		Upper_Roman,
		Lower_Alpha,
		Upper_Alpha,
		LBody,
		UBody,
		None
	}

	internal enum PrintFieldRole
	{
		None,
		Title,
		Artifact,
		Unknown
	}

	internal enum PrintFieldKind
	{
		Checked,
		Unchecked,
		Neutral
	}

	/// <summary>
	/// The List attribute object of a structure element.
	/// </summary>
	internal class ListAttribute
	{
		private readonly DictionaryObject dictionary;

		public ListAttribute(DictionaryObject dictionary)
		{
			this.dictionary = dictionary;
		}

		/// <summary>
		/// The numbering; the bullet styles count as unordered and Decimal as ordered.
		/// </summary>
		public ListNumberingStyle? ListNumbering
		{
			get
			{
				string name = dictionary.LookupName(CMapOperator.ListNumbering)?.Name;
				if (name == "Disc" || name == "Circle" || name == "Square")
				{
					return ListNumberingStyle.Unordered;
				}
				return name == "Decimal" ? ListNumberingStyle.Ordered : AttributeNames.Read<ListNumberingStyle>(dictionary, CMapOperator.ListNumbering, "Unordered", "Ordered", "LowerRoman", "UpperRoman", "LowerAlpha", "UpperAlpha", null, null, "None");
			}
		}
	}

	/// <summary>
	/// The PrintField attribute object of a structure element: a form field's role, state and
	/// description.
	/// </summary>
	internal class PrintFieldAttribute
	{
		private readonly DictionaryObject dictionary;

		public PrintFieldAttribute(DictionaryObject dictionary)
		{
			this.dictionary = dictionary;
		}

		public PrintFieldRole? Role => AttributeNames.Read<PrintFieldRole>(dictionary, CMapOperator.Role, "rb", "cb", "pb", "tv");

		public PrintFieldKind? GetKind() => AttributeNames.Read<PrintFieldKind>(dictionary, CMapOperator.Checked, "on", "off", "neutral");

		public string Desc => dictionary.LookupString(CMapOperator.Desc) is PdfStrings.PdfNameObject desc ? Evaluation.Evaluator.Decode(desc.GetBytes()) : null;
	}
}
