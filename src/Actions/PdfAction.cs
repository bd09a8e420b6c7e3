using System;
using DictionaryTypes;
using KeyModels;
using ObjectTypes;

namespace Actions
{
	/// <summary>
	/// The action types, by the name S gives.
	/// </summary>
	internal enum ActionType
	{
		GoTo,
		GoToR,
		GoToE,
		Launch,
		Thread,
		URI,
		Sound,
		Movie,
		Hide,
		Named,
		SubmitForm,
		ResetForm,
		ImportData,
		JavaScript,
		SetOCGState,
		Rendition,
		Trans,
		GoTo3DView
	}

	/// <summary>
	/// An action dictionary: its type and the action that follows it.
	/// </summary>
	internal class PdfAction
	{
		private readonly DictionaryObject dictionary;

		protected PdfAction(DictionaryObject dictionary)
		{
			this.dictionary = dictionary;
		}

		/// <summary>
		/// The action of the dictionary, a GoToAction for a GoTo; null for no dictionary.
		/// </summary>
		public static PdfAction FromDictionary(DictionaryObject dictionary)
		{
			if (dictionary == null)
			{
				return null;
			}
			return dictionary.LookupName(CMapOperator.S)?.Name == "GoTo" ? new GoToAction(dictionary) : new PdfAction(dictionary);
		}

		public DictionaryObject GetDictionary() => dictionary;

		/// <summary>
		/// The type S names; null for a name that is no action type.
		/// </summary>
		public ActionType? Type
		{
			get
			{
				ActionType type;
				string name = dictionary.LookupName(CMapOperator.S)?.Name;
				return name != null && Enum.TryParse(name, false, out type) ? type : (ActionType?)null;
			}
		}

		/// <summary>
		/// The action performed next: Next names one action or an array whose first is next.
		/// </summary>
		public PdfAction Next
		{
			get
			{
				PdfObject next = dictionary.Get(CMapOperator.Next);
				return FromDictionary(next is ArrayTypes.WidthArray array ? (array.Count > 0 ? array.GetDictionary(0) : null) : next as DictionaryObject);
			}
			set { dictionary.Set(CMapOperator.Next, value?.GetDictionary()); }
		}
	}

	/// <summary>
	/// A GoTo action: go to a destination in the document.
	/// </summary>
	internal class GoToAction : PdfAction
	{
		internal GoToAction(DictionaryObject dictionary)
			: base(dictionary)
		{
		}

		public static GoToAction Create(PdfObject destination)
		{
			DictionaryObject dictionary = new DictionaryObject();
			dictionary.Set(CMapOperator.Type, new Document.Names.NameObject("Action"));
			dictionary.Set(CMapOperator.S, new Document.Names.NameObject(CMapOperator.GoTo));
			dictionary.Set(CMapOperator.D, destination);
			return new GoToAction(dictionary);
		}

		/// <summary>
		/// The destination D gives: an explicit destination array, or a name or string to look up.
		/// </summary>
		public PdfObject GetDestination() => GetDictionary().GetRaw(CMapOperator.D);
	}

	/// <summary>
	/// Actions performed one after the other.
	/// </summary>
	internal static class ActionSequence
	{
		/// <summary>
		/// Chains each action to the one after it through Next and gives the first.
		/// </summary>
		public static PdfAction Create(params PdfAction[] actions)
		{
			for (int i = 0; i + 1 < actions.Length; i++)
			{
				actions[i].Next = actions[i + 1];
			}
			return actions.Length == 0 ? null : actions[0];
		}
	}
}
