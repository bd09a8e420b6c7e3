using System.Collections.Generic;
using DictionaryTypes;
using KeyModels;
using PdfStreams;

namespace CrossReference
{
	/// <summary>
	/// One cross-reference section: its subsections, its trailer, the stream section a hybrid
	/// file names in XRefStm, and the section of the previous update.
	/// </summary>
	internal class XrefSection
	{
		private XrefSubsection first;

		private DictionaryObject trailer;

		public XrefSection XRefStm { get; set; }

		public XrefSection Prev { get; set; }

		public XrefSubsection GetNextLink() => first;

		public void SetNextLink(XrefSubsection value)
		{
			first = value;
		}

		public DictionaryObject GetTrailer() => trailer;

		public void SetTrailer(DictionaryObject value)
		{
			trailer = value;
		}

		public DictionaryObject Root => GetTrailer().LookupDictionary(CMapOperator.Root);

		/// <summary>
		/// The entries of this section by object number; a hybrid file's stream entries fill the
		/// numbers the table leaves free or unlisted.
		/// </summary>
		public Dictionary<uint, XrefEntry> GetEntries()
		{
			Dictionary<uint, XrefEntry> entries = new Dictionary<uint, XrefEntry>();
			for (XrefSubsection subsection = first; subsection != null; subsection = subsection.Next)
			{
				for (int i = 0; i < subsection.Count; i++)
				{
					entries[subsection.First + (uint)i] = subsection[i];
				}
			}
			if (XRefStm != null)
			{
				foreach (KeyValuePair<uint, XrefEntry> entry in XRefStm.GetEntries())
				{
					if (!entries.TryGetValue(entry.Key, out XrefEntry own) || own is FreeXrefEntry)
					{
						entries[entry.Key] = entry.Value;
					}
				}
			}
			return entries;
		}
	}

	/// <summary>
	/// A section read from a cross-reference stream, whose dictionary is its trailer.
	/// </summary>
	internal class XrefTable : XrefSection
	{
		private PdfStream stream;

		public PdfStream GetStream() => stream;

		public void SetStream(PdfStream value)
		{
			stream = value;
			SetTrailer(value.GetDictionary());
		}
	}

	/// <summary>
	/// Consecutive entries from object number First on; Next links the following subsection.
	/// </summary>
	internal class XrefSubsection
	{
		private readonly List<XrefEntry> entries = new List<XrefEntry>();

		public XrefSubsection(uint first)
		{
			First = first;
		}

		public uint First { get; }

		public XrefSubsection Next { get; set; }

		public int Count => entries.Count;

		public XrefEntry this[int index] => entries[index];

		public void Add(XrefEntry entry)
		{
			entries.Add(entry);
		}
	}
}
