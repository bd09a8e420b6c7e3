/*
 * Loads predefined character maps by name from embedded resource bytes, parses them, and keeps
 * each parsed map for reuse across the whole process. GetCMap checks a shared concurrent
 * dictionary first. On a miss, OpenCMapStream maps the name to a resource byte array wrapped in a
 * MemoryStream, and CMapReader.ParseStream turns that stream into a CharacterMap stored under the
 * name. An unlisted name throws DecodeException, so nothing is stored for it, and a later call
 * with that name fails the same way. Callers that ask for the same name get the stored map
 * instance.
 */
namespace PdfCMapLoader
{
	using System.Collections.Concurrent;
	using System.IO;
	using CharacterMapping;
	using FENREZA.Core.Properties;
	using CMapParsing;
	using DecodeErrors;

	/// <summary>
	/// Holds only static state, so every caller in the process shares one set of parsed maps.
	/// </summary>
	internal static class CMapCache
	{
		/// <summary>
		/// Keyed by the exact name string with the default comparer, so "identity-h" and
		/// "Identity-H" are different keys. Nothing in this class removes entries, so a parsed map
		/// stays for the life of the process.
		/// </summary>
		private static readonly ConcurrentDictionary<string, CharacterMap> Cache = new ConcurrentDictionary<string, CharacterMap>();

		public static CharacterMap GetCMap(string name)
		{
			// The lambda reads the captured name rather than key; both are the same string here.
			// The using disposes the stream once ParseStream returns, so parsing must finish
			// reading before then. If two threads miss at once, both may parse, but GetOrAdd
			// stores only one result and every caller receives that stored map.
			return Cache.GetOrAdd(name, key => { using var stream = OpenCMapStream(name); return CMapReader.ParseStream(stream); });
		}

		/// <summary>
		/// Each call builds a fresh stream over the resource bytes, so streams are never shared
		/// between parses.
		/// </summary>
		private static MemoryStream OpenCMapStream(string name)
		{
			// Matching is exact and case-sensitive. For example, "UniJIS-UCS2-H" selects
			// UniJisUcs2Horizontal, while "unijis-ucs2-h" falls through to the discard arm and
			// throws.
			return name switch
			{
				"Identity-H" => new MemoryStream(PdfResources.Identity_H),
				"Identity-V" => new MemoryStream(PdfResources.Identity_V),
				"GB-EUC-H" => new MemoryStream(PdfResources.GbEucHorizontal),
				"GB-EUC-V" => new MemoryStream(PdfResources.GbEucVertical),
				"GBpc-EUC-H" => new MemoryStream(PdfResources.GbpcEucHorizontal),
				"GBK-EUC-H" => new MemoryStream(PdfResources.GbkEucHorizontal),
				"GBpc-EUC-V" => new MemoryStream(PdfResources.GbpcEucVertical),
				"GBK-EUC-V" => new MemoryStream(PdfResources.GbkEucVertical),
				"GBKp-EUC-H" => new MemoryStream(PdfResources.GbkpEucHorizontal),
				"GBKp-EUC-V" => new MemoryStream(PdfResources.GbkpEucVertical),
				"GBK2K-H" => new MemoryStream(PdfResources.Gbk2kHorizontal),
				"GBK2K-V" => new MemoryStream(PdfResources.Gbk2kVertical),
				"UniGB-UCS2-H" => new MemoryStream(PdfResources.UniGbUcs2Horizontal),
				"UniGB-UCS2-V" => new MemoryStream(PdfResources.UniGbUcs2Vertical),
				"UniGB-UTF16-H" => new MemoryStream(PdfResources.UniGB_UTF16_H),
				"UniGB-UTF16-V" => new MemoryStream(PdfResources.UniGB_UTF16_V),
				"B5pc-H" => new MemoryStream(PdfResources.B5pcHorizontal),
				"B5pc-V" => new MemoryStream(PdfResources.B5pcVertical),
				"HKscs-B5-H" => new MemoryStream(PdfResources.HkscsB5Horizontal),
				"HKscs-B5-V" => new MemoryStream(PdfResources.HkscsB5Vertical),
				"ETen-B5-H" => new MemoryStream(PdfResources.ETenB5Horizontal),
				"ETen-B5-V" => new MemoryStream(PdfResources.ETenB5Vertical),
				"ETenms-B5-H" => new MemoryStream(PdfResources.ETenms_B5_H),
				"ETenms-B5-V" => new MemoryStream(PdfResources.ETenms_B5_V),
				"CNS-EUC-H" => new MemoryStream(PdfResources.CnsEucHorizontal),
				"CNS-EUC-V" => new MemoryStream(PdfResources.CnsEucVertical),
				"UniCNS-UCS2-H" => new MemoryStream(PdfResources.UniCnsUcs2Horizontal),
				"UniCNS-UCS2-V" => new MemoryStream(PdfResources.UniCnsUcs2Vertical),
				"UniCNS-UTF16-H" => new MemoryStream(PdfResources.UniCNS_UTF16_H),
				"UniCNS-UTF16-V" => new MemoryStream(PdfResources.UniCNS_UTF16_V),
				"83pv-RKSJ-H" => new MemoryStream(PdfResources.Cmap83pvRksjH),
				"90ms-RKSJ-H" => new MemoryStream(PdfResources.Cmap90msRksjH),
				"90ms-RKSJ-V" => new MemoryStream(PdfResources.Cmap90msRksjV),
				"90msp-RKSJ-H" => new MemoryStream(PdfResources.Cmap90mspRksjH),
				"90msp-RKSJ-V" => new MemoryStream(PdfResources.Cmap90mspRksjV),
				"90pv-RKSJ-H" => new MemoryStream(PdfResources.Cmap90pvRksjH),
				"Add-RKSJ-H" => new MemoryStream(PdfResources.Add_RKSJ_H),
				"Add-RKSJ-V" => new MemoryStream(PdfResources.Add_RKSJ_V),
				"EUC-H" => new MemoryStream(PdfResources.EucHorizontal),
				"EUC-V" => new MemoryStream(PdfResources.EucVertical),
				"Ext-RKSJ-H" => new MemoryStream(PdfResources.ExtRksjHorizontal),
				"Ext-RKSJ-V" => new MemoryStream(PdfResources.ExtRksjVertical),
				"H" => new MemoryStream(PdfResources.HorizontalMap),
				"V" => new MemoryStream(PdfResources.VerticalMap),
				"UniJIS-UCS2-H" => new MemoryStream(PdfResources.UniJisUcs2Horizontal),
				"UniJIS-UCS2-V" => new MemoryStream(PdfResources.UniJisUcs2Vertical),
				"UniJIS-UCS2-HW-H" => new MemoryStream(PdfResources.UniJisUcs2HwHorizontal),
				"UniJIS-UCS2-HW-V" => new MemoryStream(PdfResources.UniJisUcs2HwVertical),
				"UniJIS-UTF16-H" => new MemoryStream(PdfResources.UniJIS_UTF16_H),
				"UniJIS-UTF16-V" => new MemoryStream(PdfResources.UniJIS_UTF16_V),
				"KSC-EUC-H" => new MemoryStream(PdfResources.KscEucHorizontal),
				"KSC-EUC-V" => new MemoryStream(PdfResources.KscEucVertical),
				"KSCms-UHC-H" => new MemoryStream(PdfResources.KscmsUhcHorizontal),
				"KSCms-UHC-V" => new MemoryStream(PdfResources.KscmsUhcVertical),
				"KSCms-UHC-HW-H" => new MemoryStream(PdfResources.KscmsUhcHwHorizontal),
				"KSCms-UHC-HW-V" => new MemoryStream(PdfResources.KscmsUhcHwVertical),
				"KSCpc-EUC-H" => new MemoryStream(PdfResources.KscpcEucHorizontal),
				"UniKS-UCS2-H" => new MemoryStream(PdfResources.UniKsUcs2Horizontal),
				"UniKS-UCS2-V" => new MemoryStream(PdfResources.UniKsUcs2Vertical),
				"UniKS-UTF16-H" => new MemoryStream(PdfResources.UniKS_UTF16_H),
				"UniKS-UTF16-V" => new MemoryStream(PdfResources.UniKS_UTF16_V),
				_ => throw new DecodeException("Bad encoding")
			};
		}
	}
}
