/*
 * Walks every object reachable from the trailer Root when a document starts, and records for each
 * file-specification dictionary carrying one extra looked-up key whether it holds both F and UF.
 * OnDocumentStart drains a breadth-first queue one level at a time. Arrays expand through
 * GetArrayItems and dictionaries through GetDictionaryValues, which runs the F/UF test as it is
 * enumerated. References are unwrapped once each, through a visited set. A document with no
 * matching dictionary records no result at all.
 */
using System.Collections.Generic;
using FENREZA.Matterhorn.Properties;
using Document.Names;
using Checks;
using ArrayTypes;
using PdfReferences;
using PdfReference = PdfReferences.PdfReference;

namespace FileSpecChecks
{
	internal class FileSpecDictsCheck : PdfCheckBase
	{
		public override string Id
		{
			get
			{
				return ResourceKeys.StringLookup.GetMessage(-1025251250 ^ -1025459636);
			}
		}

		public override string Caption
		{
			get
			{
				return Resources.CheckCaptionFSDictsContainsFAndUF;
			}
		}

		public override uint UAWeight
		{
			get
			{
				return 1U;
			}
		}

		public override void OnDocumentStart()
		{
			List<ObjectTypes.PdfObject> content = new List<ObjectTypes.PdfObject>
			{
				this.CurrentDocument.GetModel().GetReader().GetTrailer().Root
			};
			// Only references are remembered, so any cycle that runs through a reference stops at
			// its second visit, and this is what lets the while loop end.
			HashSet<PdfReference> visitedDocs = new HashSet<PdfReference>();
			while (content.Count > 0)
			{
				List<ObjectTypes.PdfObject> newContent = new List<ObjectTypes.PdfObject>();
				foreach (ObjectTypes.PdfObject statContent in content)
				{
					WidthArray pdfArray = statContent as WidthArray;
					if (pdfArray != null)
					{
						newContent.AddRange(this.GetArrayItems(pdfArray));
					}
					else
					{
						DictionaryTypes.DictionaryObject dict = statContent as DictionaryTypes.DictionaryObject;
						if (dict != null)
						{
							// AddRange enumerates the iterator at once, so the Pass or Fail inside
							// GetDictionaryValues fires here; a sequence stored without
							// enumerating it would never run the test.
							newContent.AddRange(this.GetDictionaryValues(dict));
						}
						else
						{
							PdfReference doc = statContent as PdfReference;
							if (doc != null && visitedDocs.Add(doc))
							{
								newContent.Add(doc.GetWrapped());
							}
						}
					}
				}
				content = newContent;
			}
		}

		private IEnumerable<ObjectTypes.PdfObject> GetArrayItems(WidthArray array)
		{
			IEnumerator<ObjectTypes.PdfObject> enumerator = array.GetEnumerator();
			while (enumerator.MoveNext())
			{
				ObjectTypes.PdfObject content = enumerator.Current;
				if (content != null)
				{
					yield return content;
				}
			}
		}

		private IEnumerable<ObjectTypes.PdfObject> GetDictionaryValues(DictionaryTypes.DictionaryObject dictionary)
		{
			NameObject typeName = dictionary.LookupName(KeyModels.CMapOperator.Type);
			if (typeName != null && typeName.Symbol == KeyModels.CMapOperator.Filespec && dictionary.Get(KeyModels.CMapOperator.Get(ResourceKeys.StringLookup.GetMessage(-1184960332 ^ -1185019326))) != null)
			{
				ObjectTypes.PdfObject f = dictionary.Get(KeyModels.CMapOperator.F);
				ObjectTypes.PdfObject uf = dictionary.Get(KeyModels.CMapOperator.UF);
				// Example: a Filespec dictionary with F but no UF fails, and one with both passes.
				// A dictionary of another Type records nothing, but its values are still walked.
				if (f == null || uf == null)
				{
					this.Fail(Resources.CheckFailFSDictsContainsFAndUF, -1, null, null);
				}
				else
				{
					this.Pass();
				}
			}
			foreach (KeyModels.CMapOperator key in dictionary.GetKeys())
			{
				yield return dictionary.GetRaw(key);
			}
		}
	}
}
