using TextElements;
using Checks;
using System;
using System.Collections.Generic;
using Document.Names;
using KeyModels;
using PdfStreams;

/// <summary>
/// This test requires:
///
/// A CIDFontType2 descendant font shall have a CIDToGIDMap that is either
/// a stream or the name Identity.
/// </summary>
internal class CidToGidMapCheck : PdfCheckBase
{
    // fonts that we have already checked
    private readonly List<FontProgramBase> checkedFonts;

    public CidToGidMapCheck()
    {
        // Each font is judged once, on its first use as a subset font.
        this.checkedFonts = new List<FontProgramBase>();
    }

    /// <summary>
    /// Events from checker class.  Allows us to see the text in the PDF document. 
    /// </summary>
    /// <param name="text">The text of the PDF document</param>
    public override void OnText(ColoredElement text)
    {
        var font = text.TextState().Font;

        // it's not a subset font, or we already checked this font
        if (!font.IsSubsetFont() || this.checkedFonts.Contains(font))
        {
            return;
        }

        try
        {
            // Only the first descendant is checked, and a font with no DescendantFonts throws and
            // is skipped without a result.
            var dict = font.FontObject().AsDictionary()
                .LookupArray(CMapOperator.DescendantFonts)
                .GetDictionary(0);
            // Descendants that are not CIDFontType2 are recorded as checked but get no result.
            if (dict.LookupName(CMapOperator.Subtype).Symbol != CMapOperator.CIDFontType2)
            {
                return;
            }

            var gidMap = dict.LookupObject(CMapOperator.CIDToGIDMap);
            // Any stream passes without its contents being read; among names only Identity is
            // accepted, so a missing entry or any other name fails.
            if (gidMap is PdfStream ||
                gidMap is NameObject gidMapName && gidMapName.Symbol == CMapOperator.Identity)
            {
                this.AddSuccess();
                return;
            }

            this.AddFail(text, FENREZA.Matterhorn.Properties.Resources.CheckFailFontType2HasCIDToGIDMap);
        }
        catch (Exception)
        {
            // Continue, assume nothing.
        }
        finally
        {
            this.checkedFonts.Add(font);
        }
    }

    public override string Id => "7.21.7-1";
    public override string Caption => FENREZA.Matterhorn.Properties.Resources.CheckCaptionFontType2HasCIDToGIDMap;
    
    // Weight of this item in calculating the UA content value
    public override uint UAWeight => 2;
}
