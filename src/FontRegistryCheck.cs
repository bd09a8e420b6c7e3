using System;
using System.Text;
using DictionaryTypes;
using Document.Names;
using KeyModels;
using PdfStreams;

/// <summary>
/// Checks that the Registry of a CID-keyed font's encoding is identical
/// to the Registry of its descendant font.
/// </summary>
internal class FontRegistryCheck : FontAttributeCheck<string>
{
    public FontRegistryCheck() : base(FENREZA.Matterhorn.Properties.Resources.CheckFailFontType0RegistryIsIdentical) { }

    public override string Id => "7.21.6.2-2";
    public override string Caption => FENREZA.Matterhorn.Properties.Resources.CheckCaptionFontType0RegistryIsIdentical;
    
    // Weight of this item in calculating the UA content value
    public override uint UAWeight => 2;
    
    /// <summary>
    /// Get the registry of a predefined encoding
    /// </summary>
    /// <param name="encoding">The encoding name</param>
    /// <returns>The registry value</returns>
    internal override string GetFontAttribute(NameObject encoding) 
    {
        // Gives null when the encoding name is not found, and the base class then skips the font.
        var registry = FontUtilsWrapper.GetRegistryOrdering(encoding.Name);
        return registry?.Registry;
    }
    
    /// <summary>
    /// Get the registry of an embedded CMap
    /// </summary>
    /// <param name="cmap">The CMap stream</param>
    /// <returns>The registry value</returns>
    internal override string GetFontAttribute(PdfStream cmap)
    {
        var registry = cmap.GetDictionary()
            .LookupDictionary(CMapOperator.CIDSystemInfo)
            .LookupString(CMapOperator.Registry);
        // The raw string bytes go through the same conversion here as in GetDescendantAttribute so
        // the two values compare like for like.
        return Encoding.ASCII.GetString(registry.RawValue());
    }

    /// <summary>
    /// Get the registry of the descendant font
    /// </summary>
    /// <param name="cidSystemInfo">The CIDSystemInfo dictionary</param>
    /// <returns>The registry value</returns>
    internal override string GetDescendantAttribute(DictionaryObject cidSystemInfo)
    {
        var registry = cidSystemInfo.LookupString(CMapOperator.Registry);
        // Must be converted exactly as in the CMap overload, or equal registries could compare
        // unequal.
        return Encoding.ASCII.GetString(registry.RawValue());
    }
    
    /// <summary>
    /// Compare the two registries
    /// </summary>
    /// <param name="a">Registry from font</param>
    /// <param name="b">Registry from the CID</param>
    /// <returns>True for success</returns>
    internal override bool AreAttributesMatching(string a, string b) 
    {
        // Ordinal comparison, so differences in case or culture count as a mismatch.
        const StringComparison compareType = StringComparison.Ordinal;

        return string.Equals(a, b, compareType);
    }
}
