/*
 * Examines the font of each text element once, checking TrueType fonts whose descriptor Flags has
 * the bit with value 32 set and whose Encoding dictionary holds a Differences WidthArray. Each
 * glyph name in that array is split on underscores, and every part must be a key in
 * FontEncodings.LatinCharacterSet.Unicode. The first failing name reports the element and stops;
 * otherwise the font completes once.
 */
using System.Collections.Generic;
using System.Linq;
using FENREZA.Matterhorn.Properties;
using Checks;
using DictionaryTypes;
using Document.Names;
using PdfIntegers;
using TextElements;
using PdfInteger = PdfIntegers.PdfInteger;
using Symbols;
using ArrayTypes;
using KeyModels;

namespace Checks.NonSymbolicFontGlyphNames {
  internal class NonSymbolicFontGlyphNamesCheck : PdfCheckBase {
    /// <summary>
    /// Fonts already handled, added in finally on every exit, including exceptions.
    /// </summary>
    private readonly List<FontProgramBase> checkedFonts;

    public override void OnText(ColoredElement a) {
      FontProgramBase font = a.TextState().Font;
      if (this.checkedFonts.Contains(font))
        return;

      try {
        if (font.iac4Eiaqjpo())
          return;

        var dict4basefont = font.GetFontObject().GetPdfObject();
        // Any missing or differently typed entry in this chain returns without a report, so fonts
        // with no Differences array are never completed here.
        if (!(dict4basefont.Get(CMapOperator.Subtype) is NameObject dict4descriptor &&
          dict4descriptor.Symbol == CMapOperator.TrueType &&
          dict4basefont.Get(CMapOperator.FontDescriptor) is DictionaryObject dict4type &&
          dict4type.Get(CMapOperator.Flags) is PdfInteger flags &&
          (flags.GetValue() & 32) != 0 &&
          dict4basefont.Get(CMapOperator.Encoding2) is DictionaryObject dict4encoding &&
          dict4encoding.Get(CMapOperator.Differences) is WidthArray differences))
          return;

        foreach (var item in differences) {
          // Items that are not NameObject, such as numbers, are skipped.
          if (!(item is NameObject dict4glyphName))
            continue;
          // Example: "f_i" splits into "f" and "i" and passes only if both are keys, while a name
          // with no underscore is looked up whole.
          if (!dict4glyphName.Name.Split('_').All(FontEncodings.LatinCharacterSet.Unicode.ContainsKey)) {
            IssueCompleted(a, Resources.CheckFailNonSymbolicTTFontContainsOnlyAdobeGlyphNames);
            return;
          }
        }

        IssueCompleted();
        return;
      } catch {
      } finally {
        // Also runs after the empty catch, so a font whose check threw is marked as checked and
        // not retried.
        this.checkedFonts.Add(font);
      }
    }

    public override string Id {
      get {
        return "7.1-9";
      }
    }

    public override string Caption {
      get {
        return Resources.CheckCaptionNonSymbolicTTFontContainsOnlyAdobeGlyphNames;
      }
    }

    public override uint UAWeight {
      get {
        return 2;
      }
    }

    public NonSymbolicFontGlyphNamesCheck() {
      this.checkedFonts = new List<FontProgramBase>();
    }
  }
}
