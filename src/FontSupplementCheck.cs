using System;
using DictionaryTypes;
using Document.Names;
using KeyModels;
using PdfStreams;
using ResourceKeys;

/// <summary>
/// Checks that the Supplement of a CID-keyed font's encoding is not greater
/// than the Supplement of its descendant font.
/// </summary>
internal class FontSupplementCheck : FontAttributeCheck<int?>
{
    public FontSupplementCheck() : base(FENREZA.Matterhorn.Properties.Resources.CheckFailFontType0SupplementIsNotLess) { }

    /// <summary>
    /// The Id is resolved from a string resource at run time rather than written as a literal.
    /// </summary>
    public override string Id => StringLookup.GetMessage(851795067 ^ 1622951109 ^ 1383745952);
    public override string Caption => FENREZA.Matterhorn.Properties.Resources.CheckCaptionFontType0SupplementIsNotLess;

    // Weight of this item in calculating the UA content value
    public override uint UAWeight => 2;

    /// <summary>
    /// Get the supplement of a predefined encoding
    /// </summary>
    /// <param name="encoding">The encoding name</param>
    /// <returns>The supplement value</returns>
    internal override int? GetFontAttribute(NameObject encoding) =>
        FontUtilsWrapper.GetRegistryOrdering(encoding.Name)?.Supplement;

    /// <summary>
    /// Get the supplement of an embedded CMap
    /// </summary>
    /// <param name="cmap">The CMap stream</param>
    /// <returns>The supplement value</returns>
    internal override int? GetFontAttribute(PdfStream cmap) =>
        cmap.GetDictionary()
            .LookupDictionary(CMapOperator.CIDSystemInfo)
            .LookupNumber(CMapOperator.Supplement)
            .IntValue();

    /// <summary>
    /// Get the supplement of the descendant font
    /// </summary>
    /// <param name="cidSystemInfo">The CIDSystemInfo dictionary</param>
    /// <returns>The supplement value</returns>
    internal override int? GetDescendantAttribute(DictionaryObject cidSystemInfo) =>
        cidSystemInfo.LookupNumber(CMapOperator.Supplement).IntValue();

    /// <summary>
    /// The font's supplement must not be greater than the descendant's supplement
    /// </summary>
    /// <param name="a">Embedded font supplement</param>
    /// <param name="b">Descendant font supplement</param>
    /// <returns>True for success</returns>
    internal override bool AreAttributesMatching(int? a, int? b)
    {
        // A null value reaching this point throws, and the base class catch turns that into no
        // result instead of a failure.
        if (!a.HasValue)
        {
            throw new ArgumentNullException(StringLookup.GetMessage(1396435778 ^ 1396226990));
        }

        // A descendant without a Supplement number also ends with no result through the same
        // catch.
        if (!b.HasValue)
        {
            throw new ArgumentNullException(StringLookup.GetMessage(1946879252 >> 6 ^ 30637334));
        }

        // Equal values pass; for example an encoding supplement of 2 passes against a descendant
        // of 4 but fails against 1.
        return a <= b;
    }
}
