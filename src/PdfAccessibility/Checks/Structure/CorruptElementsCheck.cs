/*
 * Validates the structure tree's dictionaries as elements are visited: each element must have a
 * parent, a Type of StructElem when Type is present, and an S entry, and each child element's P
 * entry must be its parent's own dictionary object. Marked-content and object references among an
 * element's kids have their dictionaries checked for Type and for their MCID or Obj entry. One
 * element can collect several violations, since no check stops the others.
 */
using FENREZA.Matterhorn.Properties;
using Document.Names;
using ContentRoots;
using PageElements;
using RefModels;
using MarkedContentReference = RefModels.ContentItemReference;
using AnnotationHolder = AnnotationModels.AnnotationHolder;
using Checks;

namespace PdfAccessibility.Checks.Structure
{
	internal class CorruptElementsCheck : PdfCheckBase
	{
		public override string Id => ResourceKeys.StringLookup.GetMessage(110110309 ^ -1002625248 ^ -1028760881);
		public override string Caption => Resources.CheckCaptionStructureHasCorruptElements;
		public override uint UAWeight => 5;

		/// <summary>
		/// The root goes through CheckStructureElements so that its direct child elements get their
		/// P entry compared.
		/// </summary>
		public override void OnStructureStart(StructureTrees.IStructureTree a)
		{
			CheckStructureElements(a);
		}

		public override void OnStructureElementStart(ElementTypes.StructureElement a)
		{
			base.OnStructureElementStart(a);
			if (a.Parent == null)
			{
				MarkStructElemViolation(a, Resources.CheckFailStructureElementHasParentKey);
			}
			else
			{
				CheckStructureElements(a);
			}
			// A missing Type passes; only a Type name other than StructElem is a violation.
			if (a.GetRoot().GetPdfObject().Get(KeyModels.CMapOperator.Type) is NameObject type && type.Symbol != KeyModels.CMapOperator.StructElem)
			{
				MarkStructElemViolation(a, Resources.CheckFailStructureHasCorruptElementsInvalidStructureElementType);
			}
			if (a.GetRoot().GetPdfObject().Get(KeyModels.CMapOperator.S) == null)
			{
				MarkStructElemViolation(a, Resources.CheckFailStructureHasCorruptElementsStructureTypeMissing);
			}

			foreach (IPageElement kid in a.Kids)
			{
				switch (kid)
				{
					// Other kids fall through the switch unchecked.
					case AnnotationHolder objr when objr.GetObjectReference()?.GetPdfObject() is DictionaryTypes.DictionaryObject objrDict:
						CheckOBJRDictionary(a, objrDict);
						break;
					case RefModels.ContentItemReference mcr when mcr.GetContentItem() is MarkedContentReference mcrItem && mcrItem.GetPdfObject() is DictionaryTypes.DictionaryObject mcrDict:
						CheckMCRDictionary(a, mcrDict);
						break;
				}
			}
		}

		/// <summary>
		/// Compares each child element's P entry with a's dictionary by reference, not by content,
		/// so a copy of the parent dictionary fails, while a missing or non-dictionary P passes.
		/// Once a has a child element, a must be PageContent or StructureElement, or
		/// ArgumentOutOfRangeException is thrown.
		/// </summary>
		private void CheckStructureElements(PageTreeNodes.IPageNode a)
		{
			foreach (IPageElement node in a.Kids)
			{
				if (node is ElementTypes.StructureElement r)
				{
					DictionaryTypes.DictionaryObject nDict;
					if (a is PageContent content)
					{
						nDict = content.GetRoot().GetPdfObject();
					}
					else if (a is ElementTypes.StructureElement element)
					{
						nDict = element.GetRoot().GetPdfObject();
					}
					else
					{
						throw new System.ArgumentOutOfRangeException(nameof(a), a, null);
					}

					if (nDict != null &&
						r.GetRoot().GetPdfObject().Get(KeyModels.CMapOperator.P) is DictionaryTypes.DictionaryObject pDict &&
						!ReferenceEquals(pDict, nDict))
					{
						MarkStructElemViolation(r, Resources.CheckFailStructureElementHasParentKey2);
					}
				}
			}
		}

		private void CheckMCRDictionary(ElementTypes.StructureElement a, DictionaryTypes.DictionaryObject x)
		{
			// Unlike a structure element's Type, an MCR dictionary's Type is required: missing and
			// wrong values get separate messages.
			if (x.Get(KeyModels.CMapOperator.Type) is NameObject type)
			{
				if (type.Symbol != KeyModels.CMapOperator.MCR)
				{
					MarkStructElemViolation(a, Resources.CheckFailStructureHasCorruptElementsInvalidMCRType);
				}
			}
			else
			{
				MarkStructElemViolation(a, Resources.CheckFailStructureHasCorruptElementsMCRTypeMissing);
			}

			if (x.Get(KeyModels.CMapOperator.MCID) == null)
			{
				MarkStructElemViolation(a, Resources.CheckFailStructureHasCorruptElementsMCIDMissing);
			}
		}

		private void CheckOBJRDictionary(ElementTypes.StructureElement a, DictionaryTypes.DictionaryObject b)
		{
			if (b.Get(KeyModels.CMapOperator.Type) is NameObject type)
			{
				if (type.Symbol != KeyModels.CMapOperator.OBJR)
				{
					MarkStructElemViolation(a, Resources.CheckFailStructureHasCorruptElementsInvalidOBJRType);
				}
			}
			else
			{
				MarkStructElemViolation(a, Resources.CheckFailStructureHasCorruptElementsTypeOfOBJRMissing);
			}
			if (b.Get(KeyModels.CMapOperator.Obj) == null)
			{
				MarkStructElemViolation(a, Resources.CheckFailStructureHasCorruptElementsObjMissing);
			}
		}

	}
}
