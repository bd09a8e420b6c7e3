using TextElements;
using TextRendering;
using Checks;
using System.Collections.Generic;
using System.Linq;
using DictionaryTypes;
using KeyModels;

/// <summary>
/// Check to make sure each font is embedded
/// </summary>
internal class FontsEmbeddedCheck : PdfCheckBase
{
    // The fonts that have already been checked.
    private readonly List<FontProgramBase> checkedFonts;

    /// <summary>
    /// Default constructor
    /// </summary>
    public FontsEmbeddedCheck()
    {
        // Holds each font after its first visible use so that every font is reported at most once.
        this.checkedFonts = new List<FontProgramBase>();
    }
    
    /// <summary>
    /// Look at each visible text element to see if it's part of a font we haven't verified
    /// </summary>
    /// <param name="text">The text object</param>
    public override void OnText(ColoredElement text)
    {
        var font = text.TextState().Font;

        // skip invisible text and fonts we've verified already
        if (text.TextState().RenderingMode() == TextRenderingMode.Invisible ||
            this.checkedFonts.Contains(font))
        {
            return;
        }

        // Any exception from a missing dictionary entry is swallowed, and the font gets neither
        // success nor failure.
        try
        {
            // check to make sure it's embedded
            if (this.FontDescriptorInInfoDict(font))
            {
                this.AddSuccess();
                return;
            }
            // It's not, fail
            this.AddFail(text, FENREZA.Matterhorn.Properties.Resources.CheckFailFontsAreEmbedded);
        }
        catch (System.Exception)
        {
            // Continue, assume nothing.
        }
        finally
        {
            // Runs on success, failure and exception alike, so a font that threw once is never
            // retried.
            this.checkedFonts.Add(font);
        }
    }

    /// <summary>
    /// Check whether the font program of the passed in font is embedded
    /// </summary> 
    /// <param name="font">The PDF font</param>
    private bool FontDescriptorInInfoDict(FontProgramBase font)
    {
        var fontDict = font.FontObject().AsDictionary();
        var subType = fontDict.LookupName(CMapOperator.Subtype).Symbol;
        if (subType == CMapOperator.Type0) // Type0 cidfonts have a Type0 dict which points to a cid font
        {
            // A Type0 font's program lives in its descendant, so the descendant is inspected in
            // its place.
            return this.DescendantFontIsEmbedded(fontDict);
        }
        if (subType == CMapOperator.Type1)
        {
            return this.Type1FontIsEmbedded(fontDict);
        }
        if (subType == CMapOperator.Type3) // the fonts used by the glyph procedures must be embedded
        {
            return this.Type3FontsAreEmbedded(fontDict);
        }

        // pass on other types of fonts
        return subType != CMapOperator.TrueType || this.TrueTypeFontIsEmbedded(fontDict);
    }

    /// <summary>
    /// Check the font file of the first descendant font of a Type0 font
    /// </summary>
    /// <param name="fontDict">The font dictionary</param>
    private bool DescendantFontIsEmbedded(DictionaryObject fontDict)
    {
        // Only the first entry of DescendantFonts is examined.
        var descDict = fontDict.LookupArray(CMapOperator.DescendantFonts).GetDictionary(0);
        var descriptor = descDict.LookupDictionary(CMapOperator.FontDescriptor);
        var subType = descDict.LookupName(CMapOperator.Subtype).Symbol;
        if (subType == CMapOperator.CIDFontType0)
        {
            var fontFile = descriptor.LookupObject(CMapOperator.FontFile3);
            return fontFile != null && fontFile.HasDictionary();
        }
        if (subType == CMapOperator.CIDFontType2)
        {
            var fontFile = descriptor.LookupObject(CMapOperator.FontFile2);
            return fontFile != null && fontFile.HasDictionary();
        }

        // Descendant subtypes other than CIDFontType0 and CIDFontType2 pass.
        return true;
    }

    /// <summary>
    /// Check the font file of a Type1 font
    /// </summary>
    /// <param name="fontDict">The font dictionary</param>
    private bool Type1FontIsEmbedded(DictionaryObject fontDict)
    {
        var descriptor = fontDict.LookupDictionary(CMapOperator.FontDescriptor);
        var fontFile = descriptor?.LookupObject(CMapOperator.FontFile);
        var fontFile3 = descriptor?.LookupObject(CMapOperator.FontFile3);
        // A descriptor that is missing leaves both lookups null, which counts as not embedded.
        if (fontFile == null && fontFile3 == null)
        {
            return false;
        }

        // Either FontFile or FontFile3 is enough, but only when it carries a dictionary.
        return fontFile != null && fontFile.HasDictionary() || fontFile3 != null && fontFile3.HasDictionary();
    }

    /// <summary>
    /// Check every font in the resources of a Type3 font
    /// </summary>
    /// <param name="fontDict">The font dictionary</param>
    private bool Type3FontsAreEmbedded(DictionaryObject fontDict)
    {
        var fonts = fontDict.LookupDictionary(CMapOperator.Resources)?.LookupDictionary(CMapOperator.Font);
        if (fonts == null)
        {
            // A Type3 font with no font resources has no nested fonts to check, so it passes.
            return true;
        }

        // Recurses through FontDescriptorInInfoDict, so nested Type3 fonts are walked too; All
        // stops at the first font that is not embedded.
        return fonts.Keys()
            .Select(key => fonts.LookupDictionary(key))
            .Select(posFont => PdFont.CreateFromPOS(posFont))
            .Select(pdFont => FontProgramBase.FromPdFont(pdFont))
            .All(this.FontDescriptorInInfoDict);
    }

    /// <summary>
    /// Check the font file of a TrueType font
    /// </summary>
    /// <param name="fontDict">The font dictionary</param>
    private bool TrueTypeFontIsEmbedded(DictionaryObject fontDict)
    {
        // A TrueType font with no FontDescriptor throws here, and OnText treats that as neither
        // pass nor fail.
        var fontFile = fontDict.LookupDictionary(CMapOperator.FontDescriptor).LookupObject(CMapOperator.FontFile2);
        return fontFile != null && fontFile.HasDictionary();
    }

    public override string Id => "7.21-2";
    public override string Caption => FENREZA.Matterhorn.Properties.Resources.CheckCaptionFontsAreEmbedded;
    
    // Weight of this item in calculating the UA content value
    public override uint UAWeight => 2;
}
