/*
 * Turns width tables, written as space-separated thousandths, into 256-entry arrays indexed by
 * byte code and into dictionaries keyed by glyph name, all while the type initializes. The Latin
 * tables list widths only for the codes LatinCharacterSet.Standard names, and ByStandardCode
 * spreads them over those codes. The Symbol and ZapfDingbats tables are runs that ByRanges copies
 * in at fixed first codes, and Courier gets one width everywhere from Fixed. Named then adds, for
 * each Latin table, the extra glyphs and the accented letters. Codes left unfilled keep 0.
 */
using System;
using System.Collections.Generic;
using FontEncodings;
using Symbols;

namespace StandardFonts
{
	/// <summary>
	/// The widths of the standard 14 fonts, in text space units (glyph units / 1000): for each
	/// font, one width per code of its built-in encoding (StandardEncoding for the Latin fonts)
	/// and the widths of the Latin glyphs that encoding lacks, by name.
	/// </summary>
	internal static class StandardFontWidths
	{
		// Widths of the StandardEncoding glyphs in code order.
		private const string HelveticaStandard =
			"278 278 355 556 556 889 667 222 333 333 389 584 278 333 278 278 556 556 556 556 556 556 556 556 556 556 278 278 584 584 584 556 " +
			"1015 667 667 722 722 667 611 778 722 278 500 667 556 833 722 778 667 778 722 667 611 722 667 944 667 667 611 278 278 278 469 556 " +
			"222 556 556 500 556 556 278 556 556 222 222 500 222 833 556 556 556 556 333 500 278 556 500 722 500 500 500 334 260 334 584 " +
			"333 556 556 167 556 556 556 556 191 333 556 333 333 500 500 556 556 556 278 537 350 222 333 333 556 1000 1000 611 " +
			"333 333 333 333 333 333 333 333 333 333 333 333 333 1000 1000 370 556 778 1000 365 889 278 222 611 944 611";

		/// <summary>
		/// Read the same way as HelveticaStandard. The + pieces of a const are joined at compile
		/// time, so each table is one string whose entry count must match the number of codes
		/// Standard names.
		/// </summary>
		private const string HelveticaBoldStandard =
			"278 333 474 556 556 889 722 278 333 333 389 584 278 333 278 278 556 556 556 556 556 556 556 556 556 556 333 333 584 584 584 611 " +
			"975 722 722 722 722 667 611 778 722 278 556 722 611 833 722 778 667 778 722 667 611 722 667 944 667 667 611 333 278 333 584 556 " +
			"278 556 611 556 611 556 333 611 611 278 278 556 278 889 611 611 611 611 389 556 333 611 556 778 556 556 500 389 280 389 584 " +
			"333 556 556 167 556 556 556 556 238 500 556 333 333 611 611 556 556 556 278 556 350 278 500 500 556 1000 1000 611 " +
			"333 333 333 333 333 333 333 333 333 333 333 333 333 1000 1000 370 611 778 1000 365 889 278 278 611 944 611";

		private const string TimesRomanStandard =
			"250 333 408 500 500 833 778 333 333 333 500 564 250 333 250 278 500 500 500 500 500 500 500 500 500 500 278 278 564 564 564 444 " +
			"921 722 667 667 722 611 556 722 722 333 389 722 611 889 722 722 556 722 667 556 611 722 722 944 722 722 611 333 278 333 469 500 " +
			"333 444 500 444 500 444 333 500 500 278 278 500 278 778 500 500 500 500 333 389 278 500 500 722 500 500 444 480 200 480 541 " +
			"333 500 500 167 500 500 500 500 180 444 500 333 333 556 556 500 500 500 250 453 350 333 444 444 500 1000 1000 444 " +
			"333 333 333 333 333 333 333 333 333 333 333 333 333 1000 889 276 611 722 889 310 667 278 278 500 722 500";

		private const string TimesBoldStandard =
			"250 333 555 500 500 1000 833 333 333 333 500 570 250 333 250 278 500 500 500 500 500 500 500 500 500 500 333 333 570 570 570 500 " +
			"930 722 667 722 722 667 611 778 778 389 500 778 667 944 722 778 611 778 722 556 667 722 722 1000 722 722 667 333 278 333 581 500 " +
			"333 500 556 444 556 444 333 500 556 278 333 556 278 833 556 500 556 556 444 389 333 556 500 722 500 500 444 394 220 394 520 " +
			"333 500 500 167 500 500 500 500 278 500 500 333 333 556 556 500 500 500 250 540 350 333 500 500 500 1000 1000 500 " +
			"333 333 333 333 333 333 333 333 333 333 333 333 333 1000 1000 300 667 778 1000 330 722 278 278 500 722 556";

		private const string TimesItalicStandard =
			"250 333 420 500 500 833 778 333 333 333 500 675 250 333 250 278 500 500 500 500 500 500 500 500 500 500 333 333 675 675 675 500 " +
			"920 611 611 667 722 611 611 722 722 333 444 667 556 833 667 722 611 722 611 500 556 722 611 833 611 556 556 389 278 389 422 500 " +
			"333 500 500 444 500 444 278 500 500 278 278 444 278 722 500 500 500 500 389 389 278 500 444 667 444 444 389 400 275 400 541 " +
			"389 500 500 167 500 500 500 500 214 556 500 333 333 500 500 500 500 500 250 523 350 333 556 556 500 889 1000 500 " +
			"333 333 333 333 333 333 333 333 333 333 333 333 333 889 889 276 556 722 944 310 667 278 278 500 667 500";

		private const string TimesBoldItalicStandard =
			"250 389 555 500 500 833 778 333 333 333 500 570 250 333 250 278 500 500 500 500 500 500 500 500 500 500 333 333 570 570 570 500 " +
			"832 667 667 667 722 667 667 722 778 389 500 667 611 889 722 722 611 722 667 556 611 722 667 889 667 611 611 333 278 333 570 500 " +
			"333 500 500 444 500 444 333 500 556 278 278 500 278 778 556 500 500 500 389 389 278 556 444 667 500 444 389 348 220 348 570 " +
			"389 500 500 167 500 500 500 500 278 500 500 333 333 556 556 500 500 500 250 500 350 333 500 500 500 1000 1000 500 " +
			"333 333 333 333 333 333 333 333 333 333 333 333 333 1000 944 266 611 722 944 300 722 278 278 500 722 500";

		// Widths of the Latin glyphs StandardEncoding lacks that are no accented letter, in this
		// order; an accented letter has the width of its base letter (of dotlessi for i).
		private const string ExtraNames =
			"brokenbar copyright registered degree multiply divide plusminus onehalf onequarter threequarters onesuperior " +
			"twosuperior threesuperior mu logicalnot minus trademark Eth eth Thorn thorn";

		/// <summary>
		/// Each of these holds one width per ExtraNames entry, 21 in all. A shorter string makes
		/// Named index past its end while the type initializes.
		/// </summary>
		private const string HelveticaExtra = "260 737 737 400 584 584 584 834 834 834 333 333 333 556 584 584 1000 722 556 667 556";

		private const string HelveticaBoldExtra = "280 737 737 400 584 584 584 834 834 834 333 333 333 611 584 584 1000 722 611 667 611";

		private const string TimesRomanExtra = "200 760 760 400 564 564 564 750 750 750 300 300 300 500 564 564 980 722 500 556 500";

		private const string TimesBoldExtra = "220 747 747 400 570 570 570 750 750 750 300 300 300 556 570 570 1000 722 500 611 556";

		private const string TimesItalicExtra = "275 760 760 400 675 675 675 750 750 750 300 300 300 500 675 675 980 722 500 611 500";

		private const string TimesBoldItalicExtra = "220 747 747 400 570 570 570 750 750 750 300 300 300 576 606 606 1000 722 500 611 500";

		/// <summary>
		/// Named tries these in order and stops at the first one a glyph name ends with, whether or
		/// not the base letter then has a width.
		/// </summary>
		private static readonly string[] AccentSuffixes = { "acute", "grave", "circumflex", "dieresis", "tilde", "ring", "caron", "cedilla" };

		// Symbol: codes 32-126, then 161-254 (240 has no glyph).
		private const string SymbolLow =
			"250 333 713 500 549 833 778 439 333 333 500 549 250 549 250 278 500 500 500 500 500 500 500 500 500 500 278 278 549 549 549 444 " +
			"549 722 667 722 612 611 763 603 722 333 631 722 686 889 722 722 768 741 556 592 611 690 439 768 645 795 611 333 863 333 658 500 " +
			"500 631 549 549 494 439 521 411 603 329 603 549 549 576 521 549 549 521 549 603 439 576 713 686 493 686 494 480 200 480 549";

		/// <summary>
		/// Copied in by ByRanges from code 161 onward; codes between the end of SymbolLow and 160
		/// keep 0.
		/// </summary>
		private const string SymbolHigh =
			"620 247 549 167 713 500 753 753 753 753 1042 987 603 987 603 400 549 411 549 549 713 494 460 549 549 549 549 1000 603 1000 658 " +
			"823 686 795 987 768 768 823 768 768 713 713 713 713 713 713 713 768 713 790 790 890 823 549 250 713 603 603 1042 987 603 987 603 " +
			"494 329 790 790 786 713 384 384 384 384 384 384 494 494 494 494 0 329 274 686 686 686 384 384 384 384 384 384 494 494 494";

		// ZapfDingbats: codes 32-126, 128-141, then 161-254 (240 has no glyph).
		private const string ZapfDingbatsLow =
			"278 974 961 974 980 719 789 790 791 690 960 939 549 855 911 933 911 945 974 755 846 762 761 571 677 763 760 759 754 494 552 537 " +
			"577 692 786 788 788 790 793 794 816 823 789 841 823 833 816 831 923 744 723 749 790 792 695 776 768 792 759 707 708 682 701 826 " +
			"815 789 789 707 687 696 689 786 787 713 791 785 791 873 761 762 762 759 759 892 892 788 784 438 138 277 415 392 392 668 668";

		/// <summary>
		/// Fourteen values, which ByRanges copies to codes 128 through 141.
		/// </summary>
		private const string ZapfDingbatsMiddle = "390 390 317 317 276 276 509 509 410 410 234 234 334 334";

		/// <summary>
		/// Copied from code 161. A run reaching past code 255 would make Array.Copy throw while the
		/// type initializes.
		/// </summary>
		private const string ZapfDingbatsHigh =
			"732 544 544 910 667 760 760 776 595 694 626 " +
			"788 788 788 788 788 788 788 788 788 788 788 788 788 788 788 788 788 788 788 788 " +
			"788 788 788 788 788 788 788 788 788 788 788 788 788 788 788 788 788 788 788 788 " +
			"894 838 1016 458 748 924 748 918 927 928 928 834 873 828 924 924 917 930 931 463 883 836 836 867 867 696 696 874 0 " +
			"874 760 946 771 865 771 888 967 888 831 873 927 970 918";

		/// <summary>
		/// Static fields initialize in textual order, so every array here must stay above the Named
		/// call that reads it. AccentSuffixes must stay above both, or Named would read null.
		/// </summary>
		public static readonly double[] HelveticaWidths = ByStandardCode(HelveticaStandard);
		/// <summary>
		/// This is the same array object as HelveticaWidths, not a copy, so a write through either
		/// name shows in both; the other aliases below work the same way.
		/// </summary>
		public static readonly double[] HelveticaObliqueWidths = HelveticaWidths;
		public static readonly double[] HelveticaBoldWidths = ByStandardCode(HelveticaBoldStandard);
		public static readonly double[] HelveticaBoldObliqueWidths = HelveticaBoldWidths;
		/// <summary>
		/// All four Courier faces share this one array. Fixed gives 0.6 (600 thousandths) at each
		/// code Standard names.
		/// </summary>
		public static readonly double[] CourierWidths = Fixed(0.6);
		public static readonly double[] CourierBoldWidths = CourierWidths;
		public static readonly double[] CourierObliqueWidths = CourierWidths;
		public static readonly double[] CourierBoldObliqueWidths = CourierWidths;
		public static readonly double[] TimesRomanWidths = ByStandardCode(TimesRomanStandard);
		public static readonly double[] TimesBoldWidths = ByStandardCode(TimesBoldStandard);
		public static readonly double[] TimesItalicWidths = ByStandardCode(TimesItalicStandard);
		public static readonly double[] TimesBoldItalicWidths = ByStandardCode(TimesBoldItalicStandard);
		/// <summary>
		/// Not laid out by Standard: each run lands at the first code paired with it, so Symbol
		/// fills from 32 and from 161.
		/// </summary>
		public static readonly double[] SymbolWidths = ByRanges(new[] { 32, 161 }, new[] { SymbolLow, SymbolHigh });
		public static readonly double[] ZapfDingbatsWidths = ByRanges(new[] { 32, 128, 161 }, new[] { ZapfDingbatsLow, ZapfDingbatsMiddle, ZapfDingbatsHigh });

		/// <summary>
		/// This dictionary holds no entry copied from the Standard codes; those widths are found
		/// through HelveticaWidths by code.
		/// </summary>
		public static readonly Dictionary<EntryKey, double> HelveticaNamedWidths = Named(HelveticaWidths, HelveticaExtra);
		public static readonly Dictionary<EntryKey, double> HelveticaObliqueNamedWidths = HelveticaNamedWidths;
		public static readonly Dictionary<EntryKey, double> HelveticaBoldNamedWidths = Named(HelveticaBoldWidths, HelveticaBoldExtra);
		public static readonly Dictionary<EntryKey, double> HelveticaBoldObliqueNamedWidths = HelveticaBoldNamedWidths;
		/// <summary>
		/// With null extras, every ExtraNames entry gets CourierWidths[32], which is 0.6 when
		/// Standard names code 32.
		/// </summary>
		public static readonly Dictionary<EntryKey, double> CourierNamedWidths = Named(CourierWidths, null);
		public static readonly Dictionary<EntryKey, double> CourierBoldNamedWidths = CourierNamedWidths;
		public static readonly Dictionary<EntryKey, double> CourierObliqueNamedWidths = CourierNamedWidths;
		public static readonly Dictionary<EntryKey, double> CourierBoldObliqueNamedWidths = CourierNamedWidths;
		public static readonly Dictionary<EntryKey, double> TimesRomanNamedWidths = Named(TimesRomanWidths, TimesRomanExtra);
		public static readonly Dictionary<EntryKey, double> TimesBoldNamedWidths = Named(TimesBoldWidths, TimesBoldExtra);
		public static readonly Dictionary<EntryKey, double> TimesItalicNamedWidths = Named(TimesItalicWidths, TimesItalicExtra);
		public static readonly Dictionary<EntryKey, double> TimesBoldItalicNamedWidths = Named(TimesBoldItalicWidths, TimesBoldItalicExtra);
		/// <summary>
		/// Empty, because Named is not run for these fonts, so any name lookup finds nothing.
		/// </summary>
		public static readonly Dictionary<EntryKey, double> SymbolNamedWidths = new Dictionary<EntryKey, double>();
		public static readonly Dictionary<EntryKey, double> ZapfDingbatsNamedWidths = new Dictionary<EntryKey, double>();

		/// <summary>
		/// Splits on single spaces and divides each integer by 1000, so "278" becomes 0.278. A
		/// doubled, leading or trailing space yields an empty piece that int.Parse rejects with
		/// FormatException.
		/// </summary>
		private static double[] Parse(string widths)
		{
			return Array.ConvertAll(widths.Split(' '), width => int.Parse(width) / 1000.0);
		}

		/// <summary>
		/// Walks codes 0 to 255 and hands the next parsed width to each code Standard names, so
		/// widths must be listed in code order. Unnamed codes get no width and keep 0. Too few
		/// widths throw IndexOutOfRangeException, and extra ones are never read.
		/// </summary>
		private static double[] ByStandardCode(string widths)
		{
			double[] values = Parse(widths);
			double[] result = new double[256];
			int next = 0;
			for (int code = 0; code < 256; code++)
			{
				if (!LatinCharacterSet.Standard[code].IsEmpty())
				{
					result[code] = values[next++];
				}
			}
			return result;
		}

		/// <summary>
		/// Each run starts at its paired first code and fills consecutive codes, so n values from
		/// 32 cover 32 to 31 + n. Codes no run reaches keep 0, and a later run overwrites any
		/// overlap.
		/// </summary>
		private static double[] ByRanges(int[] firstCodes, string[] widths)
		{
			double[] result = new double[256];
			for (int range = 0; range < firstCodes.Length; range++)
			{
				double[] values = Parse(widths[range]);
				Array.Copy(values, 0, result, firstCodes[range], values.Length);
			}
			return result;
		}

		/// <summary>
		/// Gives a code the width only if Standard names it, matching the codes ByStandardCode
		/// fills for the proportional fonts.
		/// </summary>
		private static double[] Fixed(double width)
		{
			double[] result = new double[256];
			for (int code = 0; code < 256; code++)
			{
				result[code] = LatinCharacterSet.Standard[code].IsEmpty() ? 0.0 : width;
			}
			return result;
		}

		/// <summary>
		/// The widths of the Latin glyphs outside StandardEncoding: the listed extras, and each
		/// accented letter with its base letter's width. A fixed-pitch font passes no extras and
		/// gets its one width for all of them.
		/// </summary>
		private static Dictionary<EntryKey, double> Named(double[] standardWidths, string extras)
		{
			// Maps each Standard glyph name to its width. It is the source of base-letter widths
			// and is used to skip names already covered by code.
			Dictionary<EntryKey, double> widthByName = new Dictionary<EntryKey, double>();
			for (int code = 0; code < 256; code++)
			{
				if (!LatinCharacterSet.Standard[code].IsEmpty())
				{
					widthByName[LatinCharacterSet.Standard[code]] = standardWidths[code];
				}
			}
			Dictionary<EntryKey, double> result = new Dictionary<EntryKey, double>();
			string[] names = ExtraNames.Split(' ');
			// Null extras means a fixed-pitch font, so every extra takes the width at code 32.
			double[] values = extras == null ? null : Parse(extras);
			for (int index = 0; index < names.Length; index++)
			{
				result[EntryKey.Create(names[index])] = values == null ? standardWidths[32] : values[index];
			}
			// Every other name known to LatinCharacterSet.Unicode is treated as a base letter plus
			// an accent suffix: a name such as "Aacute" takes the width of "A", and "idieresis"
			// takes that of "dotlessi". A name that is neither an extra nor a Standard glyph, and
			// ends in no listed suffix, gets no entry.
			foreach (string name in LatinCharacterSet.Unicode.Keys)
			{
				EntryKey glyph = EntryKey.Create(name);
				if (widthByName.ContainsKey(glyph) || result.ContainsKey(glyph))
				{
					continue;
				}
				foreach (string suffix in AccentSuffixes)
				{
					// The length test keeps a name equal to a suffix from yielding an empty base
					// letter.
					if (name.Length > suffix.Length && name.EndsWith(suffix, StringComparison.Ordinal))
					{
						string letter = name.Substring(0, name.Length - suffix.Length);
						EntryKey baseGlyph = EntryKey.Create(letter == "i" ? "dotlessi" : letter);
						// If the base letter has no width, the name is left out, and the break
						// still ends the suffix search.
						if (widthByName.ContainsKey(baseGlyph))
						{
							result[glyph] = widthByName[baseGlyph];
						}
						break;
					}
				}
			}
			return result;
		}
	}
}
