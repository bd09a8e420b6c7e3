using System;
using System.Text;
using DictionaryTypes;
using Document.Names;
using KeyModels;
using PdfStreams;

/// <summary>
/// Checks that the Ordering of a CID-keyed font's encoding is identical
/// to the Ordering of its descendant font.
/// </summary>
internal class FontOrderingCheck : FontAttributeCheck<string>
{
    public FontOrderingCheck() : base(FENREZA.Matterhorn.Properties.Resources.CheckFailFontType0RegistryIsOrdering) { }

    public override string Id => "7.21.6.2-1";
    public override string Caption => FENREZA.Matterhorn.Properties.Resources.CheckCaptionFontType0RegistryIsOrdering;
    
    // Weight of this item in calculating the UA content value
    public override uint UAWeight => 2;
    
    /// <summary>
    /// Get the ordering of a predefined encoding
    /// </summary>
    /// <param name="encoding">The encoding name</param>
    /// <returns>The ordering value</returns>
    internal override string GetFontAttribute(NameObject encoding) =>
        FontUtilsWrapper.GetRegistryOrdering(encoding.Name)?.Ordering;
     
    /// <summary>
    /// Get the ordering of an embedded CMap
    /// </summary>
    /// <param name="cmap">The CMap stream</param>
    /// <returns>The ordering value</returns>
    internal override string GetFontAttribute(PdfStream cmap)
    {
        // A CMap without CIDSystemInfo or Ordering throws here, and the base class swallows that
        // with no result.
        var ordering = cmap.GetDictionary()
            .LookupDictionary(CMapOperator.CIDSystemInfo)
            .LookupString(CMapOperator.Ordering);
        // Converted the same way as the descendant value below so that the ordinal comparison is
        // meaningful.
        return Encoding.ASCII.GetString(ordering.RawValue());
    }

    /// <summary>
    /// Get the ordering of the descendant font
    /// </summary>
    /// <param name="cidSystemInfo">The CIDSystemInfo dictionary</param>
    /// <returns>The ordering value</returns>
    internal override string GetDescendantAttribute(DictionaryObject cidSystemInfo)
    {
        var ordering = cidSystemInfo.LookupString(CMapOperator.Ordering);
        // Must stay in step with the CMap overload's conversion.
        return Encoding.ASCII.GetString(ordering.RawValue());
    }
    
    /// <summary>
    /// Compare the two font ordering information
    /// </summary>
    /// <param name="a">Embedded font ordering</param>
    /// <param name="b">Descendant font ordering</param>
    /// <returns>True for success</returns>
    internal override bool AreAttributesMatching(string a, string b)
    {
        // Case-sensitive and culture-independent: "Japan1" and "japan1" do not match.
        return string.Equals(a, b, StringComparison.Ordinal);
    }
}
