using System;
using ArrayTypes;
using DictionaryTypes;
using KeyModels;
using AnnotationKinds;

namespace AnnotationDictionaries
{
	/// <summary>
	/// An annotation of a page, read from its dictionary. Two annotations are equal when they stand
	/// for the same dictionary.
	/// </summary>
	internal class AnnotationDictionary
	{
		private readonly DictionaryObject dictionary;

		public AnnotationDictionary(DictionaryObject dictionary)
		{
			this.dictionary = dictionary;
		}

		public DictionaryObject GetDictionary() => dictionary;

		public ObjectTypes.PdfObject Subtype => dictionary.Get(CMapOperator.Subtype);

		/// <summary>
		/// A widget for a Widget subtype, a link for a Link, else a plain annotation.
		/// </summary>
		public static AnnotationDictionary Create(DictionaryObject dictionary)
		{
			return dictionary.LookupName(CMapOperator.Subtype)?.Name == "Widget" ? new WidgetModels.WidgetElement(dictionary) : dictionary.LookupName(CMapOperator.Subtype)?.Name == "Link" ? new AnnotationModels.LinkElement(dictionary) : new AnnotationDictionary(dictionary);
		}

		/// <summary>
		/// The field of a widget: the dictionary itself where it is a field (it has a name or a
		/// type), else the widget as the kid of its field.
		/// </summary>
		public FormFields.FormField GetFormField()
		{
			return dictionary.ContainsKey(CMapOperator.T) || dictionary.ContainsKey(CMapOperator.FT) ? new FormModels.FormFieldElement(dictionary) : new FormFields.FormField(dictionary);
		}

		/// <summary>
		/// The kind its Subtype names; null for a subtype that is no annotation kind.
		/// </summary>
		public AnnotationType? Type
		{
			get
			{
				string subtype = dictionary.LookupName(CMapOperator.Subtype)?.Name;
				AnnotationType type;
				if (subtype == "3D")
				{
					return AnnotationType.ThreeD;
				}
				return subtype != null && subtype != "ThreeD" && Enum.TryParse(subtype, false, out type) ? type : (AnnotationType?)null;
			}
		}

		public string Contents
		{
			get
			{
				PdfStrings.PdfNameObject contents = dictionary.LookupString(CMapOperator.Contents);
				return contents == null ? null : Evaluation.Evaluator.Decode(contents.GetBytes());
			}
		}

		public WidthArray GetRect() => dictionary.LookupArray(CMapOperator.Rect);

		/// <summary>
		/// Whether the Hidden flag (bit 2 of F) is set.
		/// </summary>
		public bool IsHidden()
		{
			return ((dictionary.GetInteger(CMapOperator.F)?.GetValue() ?? 0) & 2) != 0;
		}

		/// <summary>
		/// The key of its entry in the structure parent tree; null when it has none.
		/// </summary>
		public int? StructParent => dictionary.GetInteger(CMapOperator.StructParent)?.GetValue();

		public override bool Equals(object obj)
		{
			return obj is AnnotationDictionary other && other.dictionary == dictionary;
		}

		public override int GetHashCode() => dictionary.GetHashCode();
	}
}
