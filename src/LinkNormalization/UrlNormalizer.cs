/*
 * Normalizes a URL string by parsing it into components, re-encoding each component, and composing
 * the result again. Normalize trims the input, screens out blank and ignored values, and then
 * picks one of two parser and composer pairs. Rebuild copies the scheme, password and port
 * unchanged. It sends the user name, host, path, query and fragment through component-specific
 * normalizers that all end in ReplaceEscapes. ReplaceEscapes decodes and re-encodes the text, then
 * applies one of four replacement tables that the static constructor builds once. Any parse
 * failure or exception gives back the caller's input untouched.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;

namespace LinkNormalization
{
	/// <summary>
	/// Holds only static state; the four tables are assigned once in the static constructor and are
	/// only read afterwards.
	/// </summary>
	internal class UrlNormalizer
	{
		/// <summary>
		/// Replacement table for user names, applied after re-encoding. Each key is replaced by its
		/// value in the dictionary's enumeration order, so text produced by one entry can be
		/// matched by a later key.
		/// </summary>
		private static readonly Dictionary<string, string> UserNameEscapes;

		/// <summary>
		/// Replacement table for host names; it is applied only to hosts that neither host pattern
		/// matches.
		/// </summary>
		private static readonly Dictionary<string, string> HostEscapes;

		/// <summary>
		/// Replacement table applied to each path segment separately, after splitting, so no entry
		/// ever sees the segment separator.
		/// </summary>
		private static readonly Dictionary<string, string> PathEscapes;

		/// <summary>
		/// Replacement table applied to each piece of every query pair, so no entry ever sees the
		/// pair or key/value separators.
		/// </summary>
		private static readonly Dictionary<string, string> QueryEscapes;

		/// <summary>
		/// Builds all four tables before the class is first used. Dictionary.Add throws on a
		/// duplicate key, and such a throw would make the type initializer fail, so every later
		/// call into this class would throw TypeInitializationException.
		/// </summary>
		static UrlNormalizer()
		{
			Dictionary<string, string> dictionary = new Dictionary<string, string>();
			dictionary.Add(ResourceKeys.StringLookup.GetMessage(315346064 ^ 315319754), ResourceKeys.StringLookup.GetMessage(-939491779 >> 1 ^ -469720240));
			dictionary.Add(ResourceKeys.StringLookup.GetMessage(-342315291 ^ -342358143), ResourceKeys.StringLookup.GetMessage(-688671256 ^ -688710522));
			unchecked
			{
				dictionary.Add(ResourceKeys.StringLookup.GetMessage(-(1169597824) ^ -1169558540), ResourceKeys.StringLookup.GetMessage(-(836421526) ^ -836398614));
			}
			dictionary.Add(ResourceKeys.StringLookup.GetMessage(315346064 ^ 315319574), ResourceKeys.StringLookup.GetMessage(1935349115 ^ 1935391977));
			dictionary.Add(ResourceKeys.StringLookup.GetMessage(51270771 >> 2 ^ 12795012), ResourceKeys.StringLookup.GetMessage(1107297372 ^ 1107340798));
			dictionary.Add(ResourceKeys.StringLookup.GetMessage(unchecked(-(2041915372)) ^ -2041941572), ResourceKeys.StringLookup.GetMessage(-1979610170 >> 4 ^ -123686642));
			dictionary.Add(ResourceKeys.StringLookup.GetMessage(-367514745 ^ -367492545), ResourceKeys.StringLookup.GetMessage(-1555683618 ^ -1555656804));
			dictionary.Add(ResourceKeys.StringLookup.GetMessage(-176909953 << 5 ^ -1366129118), ResourceKeys.StringLookup.GetMessage(899363975 ^ 899390795));
			dictionary.Add(ResourceKeys.StringLookup.GetMessage(-1612125728 ^ -1612169166), ResourceKeys.StringLookup.GetMessage(848741205 ^ 848718473));
			dictionary.Add(ResourceKeys.StringLookup.GetMessage(-834504734 ^ -834478592), ResourceKeys.StringLookup.GetMessage(1136729771 ^ -1378469942 ^ -300469619));
			dictionary.Add(ResourceKeys.StringLookup.GetMessage(-688671256 ^ -688710652), ResourceKeys.StringLookup.GetMessage(unchecked(1029908452 + 410105151) ^ 1439986901));
			dictionary.Add(ResourceKeys.StringLookup.GetMessage(~591096689 ^ -591118990), ResourceKeys.StringLookup.GetMessage(-201044978 ^ -201005560));
			dictionary.Add(ResourceKeys.StringLookup.GetMessage(-1121244941 >> 6 ^ -17561937), ResourceKeys.StringLookup.GetMessage(unchecked(-575197598 + -1960064289) ^ 1759662935));
			dictionary.Add(ResourceKeys.StringLookup.GetMessage(1049041947 >> 4 ^ 65592285), ResourceKeys.StringLookup.GetMessage(-1082873758 ^ -1082916284));
			dictionary.Add(ResourceKeys.StringLookup.GetMessage(1092819587 ^ 1092858031), ResourceKeys.StringLookup.GetMessage(-1834216411 >> 4 ^ -114661366));
			UserNameEscapes = dictionary;
			Dictionary<string, string> dictionary2 = new Dictionary<string, string>();
			dictionary2.Add(ResourceKeys.StringLookup.GetMessage(1410085979 ^ 1410112769), ResourceKeys.StringLookup.GetMessage(1622820122 ^ 1622858068));
			dictionary2.Add(ResourceKeys.StringLookup.GetMessage(-1434252328 >> 5 ^ -44781254), ResourceKeys.StringLookup.GetMessage(-1638722002 ^ -1638678720));
			dictionary2.Add(ResourceKeys.StringLookup.GetMessage(unchecked(-(-1440148036)) ^ 1440105264), ResourceKeys.StringLookup.GetMessage(~591096689 ^ -591119090));
			dictionary2.Add(ResourceKeys.StringLookup.GetMessage(1410085979 ^ 1410112989), ResourceKeys.StringLookup.GetMessage(unchecked(-(775433806)) ^ -775456736));
			dictionary2.Add(ResourceKeys.StringLookup.GetMessage(1333553874 ^ 1333576522), ResourceKeys.StringLookup.GetMessage(unchecked(1699737467 + 1308414773) ^ -1286837486));
			dictionary2.Add(ResourceKeys.StringLookup.GetMessage(627685273 ^ 627646001), ResourceKeys.StringLookup.GetMessage(-940753645 << 1 ^ -1881484396));
			dictionary2.Add(ResourceKeys.StringLookup.GetMessage(-1121244941 >> 6 ^ -17562341), ResourceKeys.StringLookup.GetMessage(-1189049083 ^ -1189075897));
			dictionary2.Add(ResourceKeys.StringLookup.GetMessage(1107297372 ^ 1107340702), ResourceKeys.StringLookup.GetMessage(1299142349 ^ 1299185409));
			dictionary2.Add(ResourceKeys.StringLookup.GetMessage(unchecked(1568797846 - -703071110) ^ -2023140914), ResourceKeys.StringLookup.GetMessage(-343163743 ^ -343206531));
			dictionary2.Add(ResourceKeys.StringLookup.GetMessage(unchecked(-(388433311)) ^ -388476029), ResourceKeys.StringLookup.GetMessage(1263127 ^ 1269243));
			dictionary2.Add(ResourceKeys.StringLookup.GetMessage(625945759 ^ 625968499), ResourceKeys.StringLookup.GetMessage(unchecked(-1781942620 + -2092978412) ^ 420072526));
			dictionary2.Add(ResourceKeys.StringLookup.GetMessage(-1006996983 ^ -1006969867), ResourceKeys.StringLookup.GetMessage(unchecked(70466063 + 981864739) ^ 1052369204));
			dictionary2.Add(ResourceKeys.StringLookup.GetMessage(unchecked(-392512513 + 1865958121) ^ 1473402084), ResourceKeys.StringLookup.GetMessage(1263127 ^ 1305601));
			dictionary2.Add(ResourceKeys.StringLookup.GetMessage(unchecked(-(775433806)) ^ -775455826), ResourceKeys.StringLookup.GetMessage(2080329061 ^ 2080368451));
			dictionary2.Add(ResourceKeys.StringLookup.GetMessage(-642219878 ^ -642241866), ResourceKeys.StringLookup.GetMessage(unchecked(1399948831 - 1091270228) ^ 308717187));
			HostEscapes = dictionary2;
			Dictionary<string, string> dictionary3 = new Dictionary<string, string>();
			dictionary3.Add(ResourceKeys.StringLookup.GetMessage(1115821153 ^ -919045760 ^ -1950694213), ResourceKeys.StringLookup.GetMessage(unchecked(-(2041915372)) ^ -2041953190));
			dictionary3.Add(ResourceKeys.StringLookup.GetMessage(-1025251250 ^ -1025294038), ResourceKeys.StringLookup.GetMessage(unchecked(-227892065 - -114470696) ^ -113378647));
			dictionary3.Add(ResourceKeys.StringLookup.GetMessage(1626442651 ^ 1626415855), ResourceKeys.StringLookup.GetMessage(444334129 ^ 2142577806 ^ 1707707711));
			dictionary3.Add(ResourceKeys.StringLookup.GetMessage(1126090649 >> 1 ^ 563071562), ResourceKeys.StringLookup.GetMessage(136517628 ^ 136560238));
			dictionary3.Add(ResourceKeys.StringLookup.GetMessage(769507703 << 4 ^ -572735768), ResourceKeys.StringLookup.GetMessage(-1555683618 ^ -1555656836));
			unchecked
			{
				dictionary3.Add(ResourceKeys.StringLookup.GetMessage(70466063 + 981864739 ^ 1052369562), ResourceKeys.StringLookup.GetMessage(-(2041915372) ^ -2041941594));
			}
			dictionary3.Add(ResourceKeys.StringLookup.GetMessage(-774017078 ^ -773994894), ResourceKeys.StringLookup.GetMessage(1410085979 ^ 1410112793));
			dictionary3.Add(ResourceKeys.StringLookup.GetMessage(1946879252 >> 6 ^ 30442966), ResourceKeys.StringLookup.GetMessage(1410085979 ^ 1410112919));
			dictionary3.Add(ResourceKeys.StringLookup.GetMessage(unchecked(-(1767453179)) ^ -1767479337), ResourceKeys.StringLookup.GetMessage(848741205 ^ 848718473));
			dictionary3.Add(ResourceKeys.StringLookup.GetMessage(-1338279430 ^ -1338257384), ResourceKeys.StringLookup.GetMessage(unchecked(-(-1440148036)) ^ 1440149928));
			dictionary3.Add(ResourceKeys.StringLookup.GetMessage(~-1938878813 ^ 1938839728), ResourceKeys.StringLookup.GetMessage(unchecked(-(-1471515619)) ^ 1471488533));
			dictionary3.Add(ResourceKeys.StringLookup.GetMessage(-794504410 ^ -794527014), ResourceKeys.StringLookup.GetMessage(649946265 ^ 649973407));
			dictionary3.Add(ResourceKeys.StringLookup.GetMessage(1263127 ^ 1305627), ResourceKeys.StringLookup.GetMessage(817103016 ^ 817146558));
			dictionary3.Add(ResourceKeys.StringLookup.GetMessage(1208552008 >> 6 ^ 18910773), ResourceKeys.StringLookup.GetMessage(-1612125728 ^ -1612168250));
			dictionary3.Add(ResourceKeys.StringLookup.GetMessage(189981970 << 2 ^ 759905892), ResourceKeys.StringLookup.GetMessage(1622820122 ^ 1622862930));
			dictionary3.Add(ResourceKeys.StringLookup.GetMessage(1208552008 >> 6 ^ 18910751), ResourceKeys.StringLookup.GetMessage(1626442651 ^ 1626461295));
			dictionary3.Add(ResourceKeys.StringLookup.GetMessage(-1184960332 ^ -1184998668), ResourceKeys.StringLookup.GetMessage(941272533 ^ 941229263));
			PathEscapes = dictionary3;
			Dictionary<string, string> dictionary4 = new Dictionary<string, string>();
			unchecked
			{
				dictionary4.Add(ResourceKeys.StringLookup.GetMessage(-(775433806) ^ -775456536), ResourceKeys.StringLookup.GetMessage(-(1641709450) ^ -1641735112));
			}
			dictionary4.Add(ResourceKeys.StringLookup.GetMessage(~976880980 ^ -976923697), ResourceKeys.StringLookup.GetMessage(-1498671062 ^ -1498631868));
			dictionary4.Add(ResourceKeys.StringLookup.GetMessage(-1338279430 ^ -1338257266), ResourceKeys.StringLookup.GetMessage(-637775386 ^ -637732762));
			dictionary4.Add(ResourceKeys.StringLookup.GetMessage(~591096689 ^ -591119096), ResourceKeys.StringLookup.GetMessage(1410085979 ^ 1410112969));
			dictionary4.Add(ResourceKeys.StringLookup.GetMessage(315346064 ^ 315319560), ResourceKeys.StringLookup.GetMessage(unchecked(1062356848 - -734201445) ^ 1796596855));
			dictionary4.Add(ResourceKeys.StringLookup.GetMessage(unchecked(1046326924 + 520870580) ^ 1567170792), ResourceKeys.StringLookup.GetMessage(-940753645 << 1 ^ -1881484396));
			dictionary4.Add(ResourceKeys.StringLookup.GetMessage(-367514745 ^ -367492539), ResourceKeys.StringLookup.GetMessage(unchecked(-(836421526)) ^ -836398682));
			dictionary4.Add(ResourceKeys.StringLookup.GetMessage(-201044978 ^ -201005604), ResourceKeys.StringLookup.GetMessage(unchecked(70466063 + 981864739) ^ 1052369646));
			dictionary4.Add(ResourceKeys.StringLookup.GetMessage(-1184960332 ^ -1184999082), ResourceKeys.StringLookup.GetMessage(~591096689 ^ -591098014));
			dictionary4.Add(ResourceKeys.StringLookup.GetMessage(-1634620076 ^ -1634663240), ResourceKeys.StringLookup.GetMessage(-940753645 << 1 ^ -1881484336));
			dictionary4.Add(ResourceKeys.StringLookup.GetMessage(-1006953202 ^ -1006914318), ResourceKeys.StringLookup.GetMessage(unchecked(-(775433806)) ^ -775455820));
			dictionary4.Add(ResourceKeys.StringLookup.GetMessage(1107297372 ^ 1107340880), ResourceKeys.StringLookup.GetMessage(unchecked(-(-1440148036)) ^ 1440104530));
			dictionary4.Add(ResourceKeys.StringLookup.GetMessage(2076390308 ^ 2076416440), ResourceKeys.StringLookup.GetMessage(-1184960332 ^ -1184998766));
			dictionary4.Add(ResourceKeys.StringLookup.GetMessage(unchecked(-(388433311)) ^ -388476851), ResourceKeys.StringLookup.GetMessage(1049041947 >> 4 ^ 65591433));
			dictionary4.Add(ResourceKeys.StringLookup.GetMessage(-107796436 ^ -107773414), ResourceKeys.StringLookup.GetMessage(-1834216411 >> 4 ^ -114647370));
			dictionary4.Add(ResourceKeys.StringLookup.GetMessage(444334129 ^ 2142577806 ^ 1707708159), ResourceKeys.StringLookup.GetMessage(~-1389922345 ^ 1389895986));
			QueryEscapes = dictionary4;
		}

		/// <summary>
		/// Returns the caller's exact string, without trimming, when the input is null or
		/// whitespace, ignored, unparseable, or throws anywhere during rebuilding. Only a
		/// successful rebuild changes the value.
		/// </summary>
		public static string Normalize(string url)
		{
			string original = url;
			if (string.IsNullOrWhiteSpace(url))
			{
				return original;
			}
			// The trimmed copy is used for parsing and for the trailing-character check; the
			// failure paths still return the untrimmed original.
			url = url.Trim();
			// Checked after trimming, so surrounding whitespace does not stop an ignored value
			// from matching.
			if (IsIgnored(url))
			{
				return original;
			}
			Uri uri = null;
			try
			{
				// RelativeOrAbsolute lets relative references parse too, and those always take the
				// string-parser path below.
				if (Uri.TryCreate(url, UriKind.RelativeOrAbsolute, out uri))
				{
					// Only absolute URIs that do not start with the looked-up prefix go through
					// the System.Uri-backed parts. Relative URIs, and absolute ones with that
					// prefix, are re-parsed from the raw string by UriParsing.UriParser and
					// composed with UriComposing.UriComposer.
					if (uri.IsAbsoluteUri && !url.StartsWith(ResourceKeys.StringLookup.GetMessage(unchecked(-(-1585741749)) ^ 1585763969)))
					{
						return Rebuild(url, new Networking.UriParts(uri), new UriBuilding.UriBuilderAdapter());
					}
					return Rebuild(url, new UriParsing.UriParser(url), new UriComposing.UriComposer());
				}
				return original;
			}
			catch
			{
				return original;
			}
		}

		/// <summary>
		/// Assigns all eight components to the target before calling ToString, so the composed
		/// string reflects every normalized part. Scheme, password and port are copied without any
		/// re-encoding.
		/// </summary>
		private static string Rebuild(string url, UriModel.IUriParts source, Uris.IUriParts target)
		{
			target.Scheme = source.Scheme;
			target.UserName = NormalizeUserName(source.UserName);
			target.Password = source.Password;
			target.Host = NormalizeHost(source.Host);
			target.Port = source.Port;
			target.Path = NormalizePath(source.Path);
			target.Query = NormalizeQuery(source.Query);
			target.Fragment = NormalizeFragment(source.Fragment);
			// Compares against the trimmed input, not the caller's untrimmed string.
			return MatchTrailingSlash(url, target.ToString());
		}

		/// <summary>
		/// When the original does not end with the first looked-up string but the rebuilt one ends
		/// with the second, exactly one character is cut. For example, a rebuilt string of length
		/// 20 becomes length 19, whatever the length of the matched suffix. An original that ends
		/// with the first string keeps the rebuilt text as composed.
		/// </summary>
		private static string MatchTrailingSlash(string original, string rebuilt)
		{
			bool endsWithSlash = original.EndsWith(ResourceKeys.StringLookup.GetMessage(1493845119 ^ 1493881663));
			if (endsWithSlash)
			{
				return rebuilt;
			}
			if (rebuilt.EndsWith(ResourceKeys.StringLookup.GetMessage(-794504410 ^ -794540954)))
			{
				return rebuilt.Substring(0, rebuilt.Length - 1);
			}
			return rebuilt;
		}

		private static string NormalizeUserName(string userName)
		{
			// Uri.UnescapeDataString throws on null, so null and empty names are passed through
			// before ReplaceEscapes.
			if (string.IsNullOrEmpty(userName))
			{
				return userName;
			}
			return ReplaceEscapes(userName, UserNameEscapes);
		}

		private static string NormalizeHost(string host)
		{
			if (string.IsNullOrEmpty(host))
			{
				return host;
			}
			// A host matching either pattern is returned exactly as parsed, skipping both
			// re-encoding and the host table.
			if (Regex.IsMatch(host, ResourceKeys.StringLookup.GetMessage(-1184960332 ^ -1185000570)))
			{
				return host;
			}
			if (Regex.IsMatch(host, ResourceKeys.StringLookup.GetMessage(unchecked(-1345871030 - 697204467) ^ -2043048909)))
			{
				return host;
			}
			return ReplaceEscapes(host, HostEscapes);
		}

		private static string NormalizePath(string path)
		{
			if (string.IsNullOrEmpty(path))
			{
				return path;
			}
			// Splitting first means EscapeDataString never sees a separator. For example, "a/b c"
			// yields segments "a" and "b c", which become "a" and "b%20c". A "%2F" inside a
			// segment decodes to a slash and is re-encoded as "%2F", so it stays inside its
			// segment.
			string[] array = path.Split(new char[1] { '/' });
			for (int i = 0; i < array.Length; i++)
			{
				// Empty segments from leading, trailing or doubled separators stay empty after
				// round-tripping, so the segment count is preserved.
				array[i] = ReplaceEscapes(array[i], PathEscapes);
			}
			// Rejoins with a looked-up separator rather than the '/' used for splitting.
			path = string.Join(ResourceKeys.StringLookup.GetMessage(-343163743 ^ -343200799), array);
			return path;
		}

		private static string NormalizeQuery(string query)
		{
			if (string.IsNullOrEmpty(query))
			{
				return query;
			}
			// Drops exactly one leading character when the query starts with the looked-up prefix;
			// the prefix is not added back here.
			if (query.StartsWith(ResourceKeys.StringLookup.GetMessage(1082718080 ^ 1082678950)))
			{
				query = query.Substring(1);
			}
			// An empty pair, for example between "&&", is kept as an empty entry, so the joined
			// result preserves the pair count.
			string[] array = query.Split(new char[1] { '&' });
			for (int i = 0; i < array.Length; i++)
			{
				array[i] = NormalizeQueryPair(array[i]);
			}
			return string.Join(ResourceKeys.StringLookup.GetMessage(-940753645 << 1 ^ -1881484444), array);
		}

		private static string NormalizeQueryPair(string pair)
		{
			if (string.IsNullOrEmpty(pair))
			{
				return pair;
			}
			// A pair with several '=' characters, such as "a=b=c", gives three pieces, each
			// encoded separately and rejoined. A pair with none is encoded as one piece.
			string[] array = pair.Split(new char[1] { '=' });
			for (int i = 0; i < array.Length; i++)
			{
				array[i] = ReplaceEscapes(array[i], QueryEscapes);
			}
			return string.Join(ResourceKeys.StringLookup.GetMessage(1626442651 ^ 1626415827), array);
		}

		private static string NormalizeFragment(string fragment)
		{
			if (string.IsNullOrEmpty(fragment))
			{
				return fragment;
			}
			// Drops exactly one leading character when the fragment starts with the looked-up
			// prefix.
			if (fragment.StartsWith(ResourceKeys.StringLookup.GetMessage(-748508215 >> 1 ^ -374211388)))
			{
				fragment = fragment.Substring(1);
			}
			// A null table means the fragment is only decoded and re-encoded; no replacements are
			// applied.
			fragment = ReplaceEscapes(fragment, null);
			return fragment;
		}

		/// <summary>
		/// Round-trips the value to canonical percent-encoding: "a b" and "a%20b" both end as
		/// "a%20b", and "%2f" decodes to "/" and returns as "%2F" in upper-case hex. Callers must
		/// pass non-null text, because UnescapeDataString throws on null.
		/// </summary>
		internal static string ReplaceEscapes(string value, Dictionary<string, string> replacements)
		{
			value = Uri.UnescapeDataString(value);
			value = Uri.EscapeDataString(value);
			return ApplyReplacements(value, replacements);
		}

		/// <summary>
		/// Runs StringBuilder.Replace once per entry over the whole buffer. Each pass replaces
		/// every occurrence, and later entries operate on the output of earlier ones.
		/// </summary>
		private static string ApplyReplacements(string value, Dictionary<string, string> replacements)
		{
			if (replacements == null)
			{
				return value;
			}
			StringBuilder stringBuilder = new StringBuilder(value);
			foreach (KeyValuePair<string, string> item in replacements)
			{
				stringBuilder.Replace(item.Key, item.Value);
			}
			return stringBuilder.ToString();
		}

		private static bool IsIgnored(string url)
		{
			// Ordinal, case-insensitive equality against a single looked-up string. On a match,
			// Normalize returns the caller's input untouched.
			return string.Equals(url, ResourceKeys.StringLookup.GetMessage(1946879252 >> 6 ^ 30442842), StringComparison.OrdinalIgnoreCase);
		}
	}
}
