/*
 * Adds IsStandardRole and AsDictionary as aliases of IsStandardTag and GetRoleMap.
 */
using System.Collections.Generic;

namespace RoleMapping
{
	internal partial class RoleEntry
	{
		public static bool IsStandardRole(string role) => IsStandardTag(role);

		public Dictionary<string, string> AsDictionary() => GetRoleMap();
	}
}
