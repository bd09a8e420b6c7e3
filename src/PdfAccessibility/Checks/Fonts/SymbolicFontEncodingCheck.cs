/*
 * Flags non-embedded symbolic TrueType fonts by their font dictionary: each font, met through a
 * text element's graphics state, is examined once, passing without an Encoding2 entry and marking
 * that text as a violation with one.
 */
using FENREZA.Matterhorn.Properties;
using Document.Names;
using TextElements;
using Checks;
using System.Collections.Generic;

namespace PdfAccessibility.Checks.Fonts
{
	internal class SymbolicFontEncodingCheck : PdfCheckBase
	{
		/// <summary>
		/// Fonts already judged; the finally block records every font that entered the try, even on
		/// early return or exception, so only the font's first text element counts.
		/// </summary>
		private readonly List<FontProgramBase> _checkedFonts;
		public override string Id => ResourceKeys.StringLookup.GetMessage(unchecked(-1975348383 - 1975648920) ^ 344181551);
		public override string Caption => Resources.CheckCaptionSymbolicTTFontContainsNoEncoding;
		public override uint UAWeight => 2;

		public SymbolicFontEncodingCheck()
		{
			_checkedFonts = new List<FontProgramBase>();
		}

		public override void OnText(ColoredElement a)
		{
			var pdfFont = a.GetGraphicsState().Font;
			if (_checkedFonts.Contains(pdfFont))
			{
				return;
			}

			try
			{
				if (pdfFont.IsEmbedded)
				{
					return;
				}

				var fd = pdfFont.GetFontObject().GetPdfObject();
				// 1 << 2 is the value 4, the PDF Symbolic flag; any other subtype, no descriptor
				// or non-integer Flags skips the font.
				if ((fd.Get(KeyModels.CMapOperator.Subtype) as NameObject)?.Symbol != KeyModels.CMapOperator.TrueType ||
					!(fd.Get(KeyModels.CMapOperator.FontDescriptor) is DictionaryTypes.DictionaryObject descriptor &&
						descriptor.Get(KeyModels.CMapOperator.Flags) is PdfIntegers.PdfInteger flags &&
						(flags.GetValue() & (1 << 2)) != 0))
				{
					return;
				}

				if (fd.Get(KeyModels.CMapOperator.Encoding2) == null)
				{
					SetOk();
				}
				else
				{
					MarkGfxViolation(a, Resources.CheckFailSymbolicTTFontContainsNoEncoding);
				}
				return;
			}
			catch
			{
				// Don't process this font if an exception was thrown.
				return;
			}
			finally
			{
				_checkedFonts.Add(pdfFont);
			}

		}
	}
}
