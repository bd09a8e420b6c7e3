/*
 * Checks a URL string against System.IO.Path rules. It must be non-blank and have a path root, its
 * last segment must hold no invalid file-name characters, and the rest no invalid path characters.
 */
namespace Validation
{
	static class UrlValidator
	{
		public static bool IsSafeUrl(string url)
		{
			if (!HasAllowedAuthority(url))
			{
				return false;
			}
			string tail = System.IO.Path.GetFileName(url);
			char[] tailChars = System.IO.Path.GetInvalidFileNameChars();
			if (tail.IndexOfAny(tailChars) != -1)
			{
				return false;
			}
			// The head is everything before the tail. Example: "a/b/c.txt" splits into "a/b/" and
			// "c.txt".
			string head = url.Substring(0, url.Length - tail.Length);
			char[] headChars = System.IO.Path.GetInvalidPathChars();
			if (head.IndexOfAny(headChars) != -1)
			{
				return false;
			}
			return true;
		}

		public static bool HasAllowedAuthority(string url)
		{
			if (string.IsNullOrWhiteSpace(url))
			{
				return false;
			}
			return !string.IsNullOrEmpty(System.IO.Path.GetPathRoot(url));
		}
	}
}
