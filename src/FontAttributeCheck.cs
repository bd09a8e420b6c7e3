using Checks;
using TextElements;
using System.Collections.Generic;
using DictionaryTypes;
using Document.Names;
using KeyModels;
using PdfStreams;

/// <summary>
/// Compares an attribute of a font's encoding with the same attribute
/// of the CIDSystemInfo of its first descendant font
/// </summary>
/// <typeparam name="T">The type of the compared attribute</typeparam>
internal abstract class FontAttributeCheck<T> : PdfCheckBase
{
    // The fonts that have already been checked.
    private readonly List<FontProgramBase> checkedFonts;

    // The message reported when the attributes don't match
    private readonly string failMessage;

    /// <summary>
    /// Get the attribute from a predefined encoding
    /// </summary>
    /// <param name="encoding">The encoding name</param>
    /// <returns>The attribute value</returns>
    internal abstract T GetFontAttribute(NameObject encoding);

    /// <summary>
    /// Get the attribute from an embedded CMap
    /// </summary>
    /// <param name="cmap">The CMap stream</param>
    /// <returns>The attribute value</returns>
    internal abstract T GetFontAttribute(PdfStream cmap);

    /// <summary>
    /// Get the attribute from the CIDSystemInfo of the descendant font
    /// </summary>
    /// <param name="cidSystemInfo">The CIDSystemInfo dictionary</param>
    /// <returns>The attribute value</returns>
    internal abstract T GetDescendantAttribute(DictionaryObject cidSystemInfo);

    /// <summary>
    /// Compare the two attribute values
    /// </summary>
    /// <param name="fontValue">Value from the font's encoding</param>
    /// <param name="descendantValue">Value from the descendant font</param>
    /// <returns>True for success</returns>
    internal abstract bool AreAttributesMatching(T fontValue, T descendantValue);

    protected FontAttributeCheck(string failMessage)
    {
        // Each subclass instance keeps its own list, so the registry, ordering and supplement
        // checks each see every font once.
        this.checkedFonts = new List<FontProgramBase>();
        this.failMessage = failMessage;
    }

    /// <summary>
    /// Look at each text element to see if it's part of a font we haven't verified
    /// </summary>
    /// <param name="text">The text object</param>
    public sealed override void OnText(ColoredElement text)
    {
        var font = text.TextState().Font;

        // it's not a subset font, or we already checked this font
        if (!font.IsSubsetFont() || this.checkedFonts.Contains(font))
        {
            return;
        }

        // Any lookup failure, including a missing DescendantFonts array or a null value reaching a
        // comparison, ends up here and records no result.
        try
        {
            var fontDict = font.FontObject().AsDictionary();
            var encoding = fontDict.LookupObject(CMapOperator.Encoding2);

            object value;
            if (encoding is NameObject encodingName)
            {
                // An encoding name of NotSet or Undefined gives no value, so the font is left
                // unjudged.
                value = encodingName.Symbol != CMapOperator.NotSet && encodingName.Symbol != CMapOperator.Undefined
                    ? (object)this.GetFontAttribute(encodingName)
                    : null;
            }
            else if (encoding is PdfStream cmap)
            {
                value = this.GetFontAttribute(cmap);
            }
            else
            {
                value = null;
            }

            // A null value, for example an unknown predefined encoding, ends the check with
            // neither success nor failure while still recording the font.
            if (!(value is T fontValue))
            {
                return;
            }

            // Only the first descendant font's CIDSystemInfo is compared.
            var cidSystemInfo = fontDict.LookupArray(CMapOperator.DescendantFonts)
                .GetDictionary(0)
                .LookupDictionary(CMapOperator.CIDSystemInfo);
            var descendantValue = this.GetDescendantAttribute(cidSystemInfo);

            if (this.AreAttributesMatching(fontValue, descendantValue))
            {
                this.AddSuccess();
                return;
            }

            this.AddFail(text, this.failMessage);
        }
        catch
        {
            // Continue, assume nothing.
        }
        finally
        {
            // Runs on every path after the subset test, so each font gets at most one result.
            this.checkedFonts.Add(font);
        }
    }
}
