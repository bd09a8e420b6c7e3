/*
 * Loads character maps by name from resources bundled into the assembly, parses them once and
 * caches the result for the life of the process. GetCMap is the only entry point: on a cache miss
 * it asks GetResource for a fresh stream, hands it to CMapReader.ParseStream, and disposes the
 * stream afterwards. The cache is a static, thread-safe dictionary shared by all callers, so
 * repeated lookups of one name return the same parsed map object.
 */
using System.IO;
using System.Collections.Concurrent;
using FENREZA.Core;
using FENREZA.Core.Properties;
using CharacterMapping;
using CMapParsing;
using DecodeErrors;

namespace CMapCache{
	internal static class CMapLoader {
        /// <summary>
        /// Keyed by the exact name with the default ordinal, case-sensitive comparer. Entries are
        /// never removed, so every map loaded stays in memory.
        /// </summary>
        static readonly ConcurrentDictionary<string, CharacterMap> s_cache =
			new ConcurrentDictionary<string, CharacterMap>();

		/// <summary>
		/// The factory runs only on a miss. If threads race on one uncached name, it may run more
		/// than once, but only one result is stored and all callers get that one. If the lookup or
		/// parse throws, nothing is cached and the next call tries again.
		/// </summary>
		public static CharacterMap GetCMap(string name) => s_cache.GetOrAdd(name, n =>
		{
            var s = GetResource(name);
			// The finally block disposes the stream whether parsing succeeds or throws. The
			// returned map therefore cannot read from the stream later.
			try{
				return CMapReader.ParseStream(s);
			} finally{
				s?.Dispose();
			}
        });

		static MemoryStream GetResource(string name){
			// Matching is exact and case-sensitive. For example, "Adobe-GB1-5" returns its stream,
			// while "adobe-gb1-5" falls through to the throw below. Each call wraps the resource
			// in a new MemoryStream, so callers never share a read position.
			switch(name){
				case "Adobe-CNS1-0": return new MemoryStream(PdfResources.Adobe_CNS1_0);
				case "Adobe-CNS1-1": return new MemoryStream(PdfResources.Adobe_CNS1_1);
				case "Adobe-CNS1-2": return new MemoryStream(PdfResources.Adobe_CNS1_2);
				case "Adobe-CNS1-3": return new MemoryStream(PdfResources.Adobe_CNS1_3);
				case "Adobe-CNS1-4": return new MemoryStream(PdfResources.Adobe_CNS1_4);
				case "Adobe-CNS1-5": return new MemoryStream(PdfResources.Adobe_CNS1_5);
				case "Adobe-CNS1-6": return new MemoryStream(PdfResources.Adobe_CNS1_6);
				case "Adobe-CNS1-B5pc": return new MemoryStream(PdfResources.Adobe_CNS1_B5pc);
				case "Adobe-CNS1-ETen-B5": return new MemoryStream(PdfResources.Adobe_CNS1_ETen_B5);
				case "Adobe-CNS1-H-CID": return new MemoryStream(PdfResources.Adobe_CNS1_H_CID);
				case "Adobe-CNS1-H-Host": return new MemoryStream(PdfResources.Adobe_CNS1_H_Host);
				case "Adobe-CNS1-H-Mac": return new MemoryStream(PdfResources.Adobe_CNS1_H_Mac);
				case "Adobe-CNS1-UCS2": return new MemoryStream(PdfResources.Adobe_CNS1_UCS2);
				case "Adobe-GB1-0": return new MemoryStream(PdfResources.Adobe_GB1_0);
				case "Adobe-GB1-1": return new MemoryStream(PdfResources.Adobe_GB1_1);
				case "Adobe-GB1-2": return new MemoryStream(PdfResources.Adobe_GB1_2);
				case "Adobe-GB1-3": return new MemoryStream(PdfResources.Adobe_GB1_3);
				case "Adobe-GB1-4": return new MemoryStream(PdfResources.Adobe_GB1_4);
				case "Adobe-GB1-5": return new MemoryStream(PdfResources.Adobe_GB1_5);
				case "Adobe-GB1-GBK-EUC": return new MemoryStream(PdfResources.Adobe_GB1_GBK_EUC);
				case "Adobe-GB1-GBpc-EUC": return new MemoryStream(PdfResources.Adobe_GB1_GBpc_EUC);
				case "Adobe-GB1-H-CID": return new MemoryStream(PdfResources.Adobe_GB1_H_CID);
				case "Adobe-GB1-H-Host": return new MemoryStream(PdfResources.Adobe_GB1_H_Host);
				case "Adobe-GB1-H-Mac": return new MemoryStream(PdfResources.Adobe_GB1_H_Mac);
				case "Adobe-GB1-UCS2": return new MemoryStream(PdfResources.Adobe_GB1_UCS2);
				case "Adobe-Japan1-0": return new MemoryStream(PdfResources.Adobe_Japan1_0);
				case "Adobe-Japan1-1": return new MemoryStream(PdfResources.Adobe_Japan1_1);
				case "Adobe-Japan1-2": return new MemoryStream(PdfResources.Adobe_Japan1_2);
				case "Adobe-Japan1-3": return new MemoryStream(PdfResources.Adobe_Japan1_3);
				case "Adobe-Japan1-4": return new MemoryStream(PdfResources.Adobe_Japan1_4);
				case "Adobe-Japan1-5": return new MemoryStream(PdfResources.Adobe_Japan1_5);
				case "Adobe-Japan1-6": return new MemoryStream(PdfResources.Adobe_Japan1_6);
				case "Adobe-Japan1-90ms-RKSJ": return new MemoryStream(PdfResources.Adobe_Japan1_90ms_RKSJ);
				case "Adobe-Japan1-90pv-RKSJ": return new MemoryStream(PdfResources.Adobe_Japan1_90pv_RKSJ);
				case "Adobe-Japan1-H-CID": return new MemoryStream(PdfResources.Adobe_Japan1_H_CID);
				case "Adobe-Japan1-H-Host": return new MemoryStream(PdfResources.Adobe_Japan1_H_Host);
				case "Adobe-Japan1-H-Mac": return new MemoryStream(PdfResources.Adobe_Japan1_H_Mac);
				case "Adobe-Japan1-UCS2": return new MemoryStream(PdfResources.Adobe_Japan1_UCS2);
				case "Adobe-Korea1-0": return new MemoryStream(PdfResources.Adobe_Korea1_0);
				case "Adobe-Korea1-1": return new MemoryStream(PdfResources.Adobe_Korea1_1);
				case "Adobe-Korea1-2": return new MemoryStream(PdfResources.Adobe_Korea1_2);
				case "Adobe-Korea1-H-CID": return new MemoryStream(PdfResources.Adobe_Korea1_H_CID);
				case "Adobe-Korea1-H-Host": return new MemoryStream(PdfResources.Adobe_Korea1_H_Host);
				case "Adobe-Korea1-H-Mac": return new MemoryStream(PdfResources.Adobe_Korea1_H_Mac);
				case "Adobe-Korea1-KSCms-UHC": return new MemoryStream(PdfResources.Adobe_Korea1_KSCms_UHC);
				case "Adobe-Korea1-KSCpc-EUC": return new MemoryStream(PdfResources.Adobe_Korea1_KSCpc_EUC);
				case "Adobe-Korea1-UCS2": return new MemoryStream(PdfResources.Adobe_Korea1_UCS2);
			}
			// Any name not listed above ends here. The exception escapes GetOrAdd, so no entry is
			// cached for that name.
			throw new DecodeException("Encoding file " + name + " is not part of library.bin");
		}
	}
}
