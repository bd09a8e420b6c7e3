using System.Collections.Generic;
using System.Linq;
using ArrayTypes;
using ElementTypes;
using ErrorKinds;
using KeyModels;
using RoleMapping;

/// <summary>
/// Small questions the checks ask of the document, its elements and its annotations.
/// </summary>
internal static partial class UtilFunctions
{
    /// <summary>
    /// The catalog names a language for the whole document.
    /// </summary>
    public static bool HasDocumentLanguage(Documents.IDocument document)
    {
        return !string.IsNullOrEmpty(document.GetLanguage());
    }

    /// <summary>
    /// The element, or an element around it, names a language.
    /// </summary>
    public static bool HasLanguage(StructureElement element)
    {
        for (var current = element; current != null; current = current.Parent as StructureElement)
            if (!string.IsNullOrEmpty(current.GetDictionary().LookupString(CMapOperator.Lang)?.ASCIIString))
                return true;
        return false;
    }

    /// <summary>
    /// The two rectangles share some area; a missing one shares none.
    /// </summary>
    public static bool RectIntersects(WidthArray rect, Rectangle2 box)
    {
        if (rect == null || box == null)
            return false;
        var r = new Rectangle2(rect);
        return r.GetLeft() < box.GetRight() && box.GetLeft() < r.GetRight() && r.GetBottom() < box.GetTop() && box.GetBottom() < r.GetTop();
    }

    /// <summary>
    /// The rectangle lies wholly within the box.
    /// </summary>
    public static bool IsInside(WidthArray rect, Rectangle2 box)
    {
        if (rect == null || box == null)
            return false;
        var r = new Rectangle2(rect);
        return r.GetLeft() >= box.GetLeft() && r.GetRight() <= box.GetRight() && r.GetBottom() >= box.GetBottom() && r.GetTop() <= box.GetTop();
    }

    /// <summary>
    /// The roles of the element's structure kids, as the role map resolves them; kids whose role
    /// is skipRole are left out.
    /// </summary>
    public static IEnumerable<string> EnumerateChildren(StructureElement element, RoleEntry roleMap, string skipRole)
    {
        return element.Kids.OfType<StructureElement>().Select(kid => TagUtilsWrapper.GetStandardType(kid, roleMap)).Where(role => role != skipRole || skipRole == null);
    }

    /// <summary>
    /// The roles of every element below this one, depth first; the walk does not go below an
    /// element whose role is excludedRole.
    /// </summary>
    public static IEnumerable<string> GetDescendantRoles(StructureElement element, RoleEntry roleMap, string excludedRole)
    {
        foreach (var kid in element.Kids.OfType<StructureElement>())
        {
            var role = TagUtilsWrapper.GetStandardType(kid, roleMap);
            yield return role;
            if (role != excludedRole)
                foreach (var descendant in GetDescendantRoles(kid, roleMap, excludedRole))
                    yield return descendant;
        }
    }

    public static bool HasElementLanguage(StructureElement element) => HasLanguage(element);

    /// <summary>
    /// The node an explicit or named destination goes to, and its destination array; a null node
    /// when it names no page of this document or is of no known kind.
    /// </summary>
    public static (ExpressionNodes.ExpressionNode, WidthArray) ResolveDestination(ObjectTypes.PdfObject destination, Dictionary<string, ObjectTypes.PdfObject> destinations)
    {
        var target = destination?.GetTarget();
        string name = target is Document.Names.NameObject nameObject ? nameObject.Name : (target as PdfStrings.PdfNameObject)?.ASCIIString;
        if (name != null)
            target = destinations != null && destinations.TryGetValue(name, out var named) ? named?.GetTarget() : null;
        if (target is DictionaryTypes.DictionaryObject dictionary)
            target = dictionary.Get(CMapOperator.D);

        if (!(target is WidthArray array) || array.Count == 0 || !(array.Get(0) is DictionaryTypes.DictionaryObject page))
            return (null, target as WidthArray);
        var content = KeyTypes.ContentObject.FromDestination(array, new KeyTypes.KeyValue(page));
        return (content == null ? null : ExpressionNodes.ExpressionNode.FromRaw(content), array);
    }

    /// <summary>
    /// The element's content (on the page the caller found it on, and any other) gives text, and
    /// that text is all whitespace.
    /// </summary>
    public static bool ContainsOnlyWhitespace(StructureElement element, PageNodes.IPageNode page)
    {
        var text = TaggedStructure.Analysis.StructureTreeHelper.GetTextContent(element);
        return text.Length > 0 && string.IsNullOrWhiteSpace(text);
    }
}
