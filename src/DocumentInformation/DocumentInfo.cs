using System;
using DictionaryTypes;
using KeyModels;
using ObjectTypes;

namespace DocumentInformation
{
	/// <summary>
	/// The document information dictionary of the trailer; each text entry is a decoded text
	/// string, null when absent.
	/// </summary>
	internal class DocumentInfo
	{
		private readonly DictionaryObject dictionary;

		public DocumentInfo(DictionaryObject dictionary)
		{
			this.dictionary = dictionary;
		}

		public DictionaryObject GetDictionary() => dictionary;

		public string Title
		{
			get { return GetText(CMapOperator.Title); }
			set { SetText(CMapOperator.Title, value); }
		}

		public string Author
		{
			get { return GetText(CMapOperator.Author); }
			set { SetText(CMapOperator.Author, value); }
		}

		public string Subject
		{
			get { return GetText(CMapOperator.Subject); }
			set { SetText(CMapOperator.Subject, value); }
		}

		public string Keywords
		{
			get { return GetText(CMapOperator.Keywords); }
			set { SetText(CMapOperator.Keywords, value); }
		}

		public string Creator
		{
			get { return GetText(CMapOperator.Creator); }
			set { SetText(CMapOperator.Creator, value); }
		}

		public string Producer
		{
			get { return GetText(CMapOperator.Producer); }
			set { SetText(CMapOperator.Producer, value); }
		}

		public DateTimeOffset? CreationDate => GetDate(CMapOperator.CreationDate);

		public DateTimeOffset? ModDate => GetDate(CMapOperator.ModDate);

		/// <summary>
		/// Sets both the creation and the modification date; null removes them.
		/// </summary>
		public void SetDate(DateTimeOffset? date)
		{
			foreach (CMapOperator key in new[] { CMapOperator.CreationDate, CMapOperator.ModDate })
			{
				dictionary.Set(key, date.HasValue ? new Document.Strings.BinaryOperand(TimestampValues.DateStamp.FromDateTimeOffset(date.Value).Source().GetBytes()) : null);
			}
		}

		/// <summary>
		/// The date read from a PDF date string; a malformed one throws.
		/// </summary>
		private DateTimeOffset? GetDate(CMapOperator key)
		{
			PdfObject date = dictionary.LookupString(key);
			return date == null ? (DateTimeOffset?)null : TimestampValues.DateStamp.GetOrCreate(ReferenceModels.Reference.CreateFromPOS(date)).Timestamp();
		}

		private string GetText(CMapOperator key)
		{
			PdfStrings.PdfNameObject text = dictionary.LookupString(key);
			return text == null ? null : Evaluation.Evaluator.Decode(text.GetBytes());
		}

		/// <summary>
		/// Text is stored as UTF-16BE with its byte order mark, which holds any character; null
		/// removes the entry.
		/// </summary>
		private void SetText(CMapOperator key, string value)
		{
			if (value == null)
			{
				dictionary.Set(key, null);
				return;
			}
			byte[] text = System.Text.Encoding.BigEndianUnicode.GetBytes(value);
			byte[] data = new byte[text.Length + 2];
			data[0] = 0xFE;
			data[1] = 0xFF;
			Array.Copy(text, 0, data, 2, text.Length);
			dictionary.Set(key, new Document.Strings.BinaryOperand(data));
		}
	}
}
