using System.Collections.Generic;
using System.Linq;
using DictionaryTypes;
using ElementTypes;
using FormFields;
using KeyModels;

internal static partial class UtilFunctions
{
    /// <summary>
    /// The security handler's context of an encrypted document; null when it isn't encrypted.
    /// </summary>
    public static Security.DecryptionContext GetDecryptionContext(Documents.IDocument document)
    {
        return document.GetNativeHandle().GetReader()?.Decryption();
    }

    /// <summary>
    /// The element gives a non-empty alternate description (Alt).
    /// </summary>
    public static bool HasAlt(StructureElement element) => !string.IsNullOrEmpty(element.GetAlt());

    /// <summary>
    /// The element gives a replacement text (ActualText), even an empty one.
    /// </summary>
    public static bool HasActualText(StructureElement element) => element.ActualText != null;

    /// <summary>
    /// The element is not judged: it hangs in no structure tree, so nothing reads it.
    /// </summary>
    public static bool ShouldSkip(StructureElement element) => !TagUtilsWrapper.IsInStructureTree(element);

    /// <summary>
    /// The field is left out of the field checks: none of its widgets is shown (each is Hidden or
    /// NoView, bits 2 and 6 of F), or it has none.
    /// </summary>
    public static bool IsCheckExcluded(FormField field)
    {
        return GetWidgets(field).All(widget => ((widget.GetInteger(CMapOperator.F)?.GetValue() ?? 0) & (2 | 32)) != 0);
    }

    /// <summary>
    /// The field holds text for the user, its alternate name (TU), whose language matters.
    /// </summary>
    public static bool ContainsRelevantContent(FormField field)
    {
        return !string.IsNullOrWhiteSpace(field.TU);
    }

    /// <summary>
    /// The field is one a user fills in or operates, a field of a known type (FT, here or
    /// inherited), so it needs an alternate name (TU) that tells its purpose.
    /// </summary>
    public static bool RequiresAlternateName(FormField field) => field.GetFieldType() != null;

    /// <summary>
    /// The structure element that owns the field's first widget with a StructParent, or null.
    /// </summary>
    public static StructureElement GetStructureElement(FormField field, Documents.IDocument document)
    {
        var widget = GetWidgets(field).FirstOrDefault(kid => kid.ContainsKey(CMapOperator.StructParent));
        return widget == null ? null : GetStructureElement(new AnnotationDictionaries.AnnotationDictionary(widget), document);
    }

    /// <summary>
    /// The widget annotations of a terminal field: the field itself where it is merged with its
    /// widget (it has a Rect), else its kids.
    /// </summary>
    private static IEnumerable<DictionaryObject> GetWidgets(FormField field)
    {
        var dictionary = field.GetDictionary();
        if (dictionary.ContainsKey(CMapOperator.Rect))
            return new[] { dictionary };
        var kids = dictionary.LookupArray(CMapOperator.Kids);
        return kids == null ? Enumerable.Empty<DictionaryObject>() : Enumerable.Range(0, kids.Count).Select(kids.GetDictionary).Where(kid => kid != null);
    }
}
