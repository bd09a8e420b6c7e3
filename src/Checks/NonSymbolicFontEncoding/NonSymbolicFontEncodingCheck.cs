/*
 * Examines the font of each text element once, and only goes on for TrueType fonts whose
 * descriptor Flags has the bit with value 32 set. A missing Encoding fails, an Encoding that is
 * not a dictionary ends silently, a dictionary without BaseEncoding fails, and a BaseEncoding name
 * passes only as WinAnsiEncoding or MacRomanEncoding. Every font tried is recorded, whatever the
 * outcome.
 */
using Checks;
using System.Collections.Generic;
using FENREZA.Matterhorn.Properties;
using DictionaryTypes;
using Document.Names;
using PdfIntegers;
using TextElements;
using PdfInteger = PdfIntegers.PdfInteger;
using KeyModels;

namespace Checks.NonSymbolicFontEncoding {
  internal class NonSymbolicFontEncodingCheck : PdfCheckBase {
    /// <summary>
    /// Holds the fonts already handled and is searched with List.Contains, so each lookup is linear
    /// in the number of fonts seen.
    /// </summary>
    private readonly List<FontProgramBase> checkedFonts;

    public override void OnText(ColoredElement a) {
      FontProgramBase font = a.TextState().Font;
      if (this.checkedFonts.Contains(font))
        return;

      try {
        // Fonts for which iac4Eiaqjpo returns true are skipped but still recorded in finally.
        if (font.iac4Eiaqjpo())
          return;

        var dict4basefont = font.GetFontObject().GetPdfObject();
        // Example: Subtype TrueType with Flags 36 (32 + 4) continues, while Flags 4 returns, as
        // does any missing or differently typed entry.
        if (!(dict4basefont.Get(CMapOperator.Subtype) is NameObject dict4descriptor &&
          dict4descriptor.Symbol == CMapOperator.TrueType &&
          dict4basefont.Get(CMapOperator.FontDescriptor) is DictionaryObject dict4type &&
          dict4type.Get(CMapOperator.Flags) is PdfInteger flags &&
          (flags.GetValue() & 32) != 0))
          return;

        var encoding = dict4basefont.Get(CMapOperator.Encoding2);
        if (encoding == null) {
          IssueCompleted(a, Resources.CheckFailNonSymbolicTTFontContainsEncoding);
          return;
        }

        // An Encoding that is not a DictionaryObject, such as a name, returns with no report.
        if (!(encoding as DictionaryObject is DictionaryObject dict4encoding))
          return;

        // Completes once for the dictionary before BaseEncoding is tested, so one font can lead to
        // several IssueCompleted calls.
        IssueCompleted();

        var basedOn = dict4encoding.Get(CMapOperator.BaseEncoding);
        if (basedOn == null) {
          IssueCompleted(a, Resources.CheckFailNonSymbolicTTFontContainsEncoding);
          return;
        }

        IssueCompleted();

        // A BaseEncoding that is not a name returns after the two completions above.
        if (!(basedOn is NameObject dict4basedOnName))
          return;

        if (dict4basedOnName.Symbol == CMapOperator.WinAnsiEncoding ||
          dict4basedOnName.Symbol == CMapOperator.MacRomanEncoding) {
          IssueCompleted();
        } else {
          IssueCompleted(a, Resources.CheckFailNonSymbolicTTFontContainsEncoding);
        }
      } catch {
      } finally {
        // Runs on every path, including early returns and exceptions swallowed by the empty catch,
        // so a font that threw is never tried again.
        this.checkedFonts.Add(font);
      }
    }

    public override string Id {
      get {
        return "7.1-8";
      }
    }

    public override string Caption {
      get {
        return Resources.CheckCaptionNonSymbolicTTFontContainsEncoding;
      }
    }

    public override uint UAWeight {
      get {
        return 2;
      }
    }

    public NonSymbolicFontEncodingCheck() {
      this.checkedFonts = new List<FontProgramBase>();
    }
  }
}
