/*
 * Implements IContentProcessor as a stateless forwarding layer. Every member hands its arguments
 * unchanged to a StructureTreeHelper call and returns that result, either directly or through
 * another member of this class. ResolveColorSpace is the one member that chooses between two
 * helper calls. Because no fields exist, calls may come in any order. The member names speak of
 * operators and operands, but the targets deal with roles, pages, placement and tables, so go by
 * the call each member makes.
 */
using System.Collections.Generic;
using PdfContentModel;
using StructureElements;
using RoleMapping;
using ElementTypes;
using StructureTrees;
using TableAttributes;
using LayoutAttributes;
using ContentNodes;
using RefModels;
using ErrorKinds;
using Documents;
using TaggedStructure.Analysis;
using ContentRoots;

namespace ContentProcessing;

internal class RuleAdapter : IContentProcessor
{
	/// <summary>
	/// This takes an IStructureElement rather than a StructureElement, so it accepts any
	/// implementation of that interface.
	/// </summary>
	public string ReadTextOperand(IStructureElement extForm, RoleEntry roleEntry)
	{
		return StructureTreeHelper.ResolveCustomRole(extForm, roleEntry);
	}

	public string ReadNameOperand(IStructureElement extForm, RoleEntry roleEntry)
	{
		return StructureTreeHelper.ResolveRoleMapping(extForm, roleEntry);
	}

	public bool IsFontOperator(StructureElement elem, RoleEntry roleEntry)
	{
		return StructureTreeHelper.IsCustomRole(elem, roleEntry);
	}

	public string ResolveFontName(StructureElement elem, RoleEntry roleEntry)
	{
		return StructureTreeHelper.ResolveStandardRole(elem, roleEntry);
	}

	/// <summary>
	/// The custom-role test decides the path. When IsCustomRole is true, the custom resolution is
	/// returned. Otherwise the standard one is returned, so the caller gets a single role string
	/// either way.
	/// </summary>
	public string ResolveColorSpace(StructureElement elem, RoleEntry pageCache)
	{
		if (StructureTreeHelper.IsCustomRole(elem, pageCache))
		{
			return StructureTreeHelper.ResolveCustomRole(elem, pageCache);
		}

		return StructureTreeHelper.ResolveStandardRole(elem, pageCache);
	}

	public string GetOperatorName(StructureElement elem)
	{
		return StructureTreeHelper.GetTextContent(elem);
	}

	public bool IsInlineImageKey(string language)
	{
		return StructureTreeHelper.IsValidRoleName(language);
	}

	public bool IsShadingOperator(StructureElement elem, RoleEntry roleEntry)
	{
		return StructureTreeHelper.IsBlockLevel(elem, roleEntry);
	}

	public bool IsInlineOperator(StructureElement elem, RoleEntry roleEntry)
	{
		return StructureTreeHelper.IsInlineLevel(elem, roleEntry);
	}

	/// <summary>
	/// This gives the same answer as IsInlineOperator for every input, because it simply calls it.
	/// </summary>
	public bool IsXObjectOperator(StructureElement elem, RoleEntry roleEntry) => IsInlineOperator(elem, roleEntry);

	public bool IsTextOperator(StructureElement elem, RoleEntry roleEntry)
	{
		return StructureTreeHelper.IsListLevel(elem, roleEntry);
	}

	public bool IsGraphicsStateOperator(StructureElement elem, RoleEntry roleEntry)
	{
		return StructureTreeHelper.IsHeadingLevel(elem, roleEntry);
	}

	public bool IsMarkedContentOperator(StructureElement elem, RoleEntry roleEntry)
	{
		return StructureTreeHelper.IsSpanLevel(elem, roleEntry);
	}

	/// <summary>
	/// The string predicates from here to IsPropertyListName test a bare role name, with no element
	/// and no RoleEntry. The element predicates above take both.
	/// </summary>
	public bool IsKnownOperatorName(string extText)
	{
		return StructureTreeHelper.IsBlockRole(extText);
	}

	public bool IsColorOperatorName(string text)
	{
		return StructureTreeHelper.IsHeadingRole(text);
	}

	public bool IsXObjectName(string text)
	{
		return StructureTreeHelper.IsInlineRole(text);
	}

	public bool IsPatternName(string normalizedLanguage)
	{
		return StructureTreeHelper.IsSpanRole(normalizedLanguage);
	}

	public bool IsShadingName(string text)
	{
		return StructureTreeHelper.IsStandardRole(text);
	}

	public bool IsFontName(string text)
	{
		return StructureTreeHelper.IsNonContentRole(text);
	}

	public bool IsPropertyListName(string str)
	{
		return StructureTreeHelper.IsListRole(str);
	}

	/// <summary>
	/// The lookups from here to CloneOperand each return a StructureElement found relative to elem,
	/// using the RoleEntry passed in. Any not-found result comes from StructureTreeHelper as is.
	/// </summary>
	public StructureElement TransformOperand(StructureElement elem, RoleEntry cache)
	{
		return StructureTreeHelper.FindOwningTable(elem, cache);
	}

	public StructureElement ApplyOperandFilter(StructureElement elem, RoleEntry cache)
	{
		return StructureTreeHelper.FindFirstDescendantElement(elem, cache);
	}

	public StructureElement ExtractOperand(StructureElement elem, RoleEntry cache)
	{
		return StructureTreeHelper.FindNextSiblingElement(elem, cache);
	}

	/// <summary>
	/// index is a position among the children of parent. Under C# out-parameter rules, newIndex has
	/// been assigned whenever this call returns normally.
	/// </summary>
	public StructureElement ExtractOperandAt(int index, StructureElement parent, RoleEntry cache, out int newIndex)
	{
		return StructureTreeHelper.FindNextSiblingAt(index, parent, cache, out newIndex);
	}

	public StructureElement MergeOperand(StructureElement element, RoleEntry pageCache)
	{
		return StructureTreeHelper.FindPreviousSiblingElement(element, pageCache);
	}

	public StructureElement CloneOperand(StructureElement elem, RoleEntry cache)
	{
		return StructureTreeHelper.FindLastDescendantElement(elem, cache);
	}

	public int[] GetOperandIndexes(StructureElement elem)
	{
		return StructureTreeHelper.GetPageIndices(elem);
	}

	/// <summary>
	/// The value returned is the helper's first page index for elem, not the length of the array
	/// from GetOperandIndexes.
	/// </summary>
	public int GetOperandCount(StructureElement elem)
	{
		return StructureTreeHelper.FindFirstPageIndex(elem);
	}

	public bool IsSinglePageOperand(StructureElement elem)
	{
		return StructureTreeHelper.IsOnSinglePage(elem);
	}

	/// <summary>
	/// This gives the same result as IsSinglePageOperand, which it calls.
	/// </summary>
	public bool HasOperands(StructureElement elem) => IsSinglePageOperand(elem);

	/// <summary>
	/// pageNumber and document are passed through untouched, and the element's bounds come back as
	/// a Rectangle2.
	/// </summary>
	public Rectangle2 ReadOperandAt(StructureElement elem, int pageNumber, IDocument document)
	{
		return StructureTreeHelper.GetElementBounds(elem, pageNumber, document);
	}

	/// <summary>
	/// This takes a ContentItemReference rather than an element. The IDocument parameter
	/// appSettings is handed on as the document to resolve against.
	/// </summary>
	public IContentNode ResolveResource(ContentItemReference elem, IDocument appSettings)
	{
		return StructureTreeHelper.ResolveObjectAttributes(elem, appSettings);
	}

	public bool IsInlineImageOperator(StructureElement elem)
	{
		return StructureTreeHelper.HasLeftPlacement(elem);
	}

	public bool IsTextShowOperator(StructureElement elem)
	{
		return StructureTreeHelper.HasRightPlacement(elem);
	}

	public bool IsClipOperator(StructureElement elem)
	{
		return StructureTreeHelper.HasTreeRootAncestor(elem);
	}

	/// <summary>
	/// This collects ids across the whole tree. Because the result is a HashSet, a duplicate id
	/// appears only once.
	/// </summary>
	public HashSet<string> CollectFontNames(IStructureTree langConfig)
	{
		return StructureTreeHelper.CollectDescendantIds(langConfig);
	}

	public StructureElement[] SplitOperands(StructureElement elem, RoleEntry cache)
	{
		return StructureTreeHelper.FindTableRows(elem, cache);
	}

	public StructureElement[] SplitOperandGroups(StructureElement elem, RoleEntry cache)
	{
		return StructureTreeHelper.FindSpannedCells(elem, cache);
	}

	/// <summary>
	/// GetOperandSize returns a cell's column span and GetOperandOffset its row span, so the two
	/// are easy to swap by mistake.
	/// </summary>
	public StructureElement[,] BuildOperandMatrix(StructureElement elem, RoleEntry cache)
	{
		return StructureTreeHelper.BuildTableGrid(elem, cache);
	}

	public int GetOperandSize(StructureElement elem)
	{
		return StructureTreeHelper.GetColSpan(elem);
	}

	public int GetOperandOffset(StructureElement elem)
	{
		return StructureTreeHelper.GetRowSpan(elem);
	}

	/// <summary>
	/// Both nullable getters return the helper's null unchanged, so callers must handle the
	/// no-value case themselves.
	/// </summary>
	public PlacementMode? GetOptionalNumber(StructureElement elem)
	{
		return StructureTreeHelper.GetPlacement(elem);
	}

	public TableScope? GetOptionalInteger(StructureElement elem)
	{
		return StructureTreeHelper.GetTableScope(elem);
	}

	/// <summary>
	/// key is a byte-array identifier. This overload searches a PageContent, and
	/// CreateFromBytesCopy searches under a given element.
	/// </summary>
	public StructureElement CreateFromBytes(PageContent form, byte[] key)
	{
		return StructureTreeHelper.FindElementById(form, key);
	}

	public StructureElement CreateFromBytesCopy(StructureElement elem, byte[] key)
	{
		return StructureTreeHelper.FindElementByIdRecursive(elem, key);
	}

	/// <summary>
	/// The string parameter language is passed as the role to look for among the ancestors of elem.
	/// </summary>
	public StructureElement WithOperandName(StructureElement elem, string language, RoleEntry cache)
	{
		return StructureTreeHelper.FindAncestorWithRole(elem, language, cache);
	}
}
