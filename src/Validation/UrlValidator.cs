namespace Validation
{
	/// <summary>
	/// A URL passes only if its authority is allowed and neither the part after the split point nor
	/// the part before it contains any character from the matching forbidden set.
	/// </summary>
	static class UrlValidator
	{
		public static bool IsSafeUrl(string url)
		{
			if (!HasAllowedAuthority(url))
			{
				return false;
			}
			string tail = StringIndexing.Invoke(url, StringIndexing.Second);
			char[] tailChars = CharArrays.Invoke(CharArrays.First);
			if (Vault.Invoke(tail, tailChars, Vault.Store) != -1)
			{
				return false;
			}
			// Head length is the full length minus the tail length, so head and tail together
			// cover the whole string.
			string head = StringSlicer.Invoke(url, 0, InstanceHolderTwentyOne.Invoke(url, InstanceHolderTwentyOne.Alpha) - InstanceHolderTwentyOne.Invoke(tail, InstanceHolderTwentyOne.Alpha), StringSlicer.Primary);
			char[] headChars = CharArrays.Invoke(CharArrays.Second);
			if (Vault.Invoke(head, headChars, Vault.Store) != -1)
			{
				return false;
			}
			return true;
		}

		public static bool HasAllowedAuthority(string url)
		{
			if (InstanceHolderThirtyEight.Invoke(url, InstanceHolderThirtyEight.Beta))
			{
				return false;
			}
			return !InstanceHolderThirtyEight.Invoke(StringIndexing.Invoke(url, StringIndexing.First), InstanceHolderThirtyEight.Alpha);
		}
	}
}
