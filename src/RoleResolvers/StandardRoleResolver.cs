using System.Collections.Generic;
using ElementTypes;
using RoleMapping;

namespace RoleResolvers
{
	/// <summary>
	/// The role an element stands for: its structure type followed through the role map until a
	/// type the map does not map again. A cycle stops at the type that closes it.
	/// </summary>
	internal static class StandardRoleResolver
	{
		public static string GetStandardRole(StructureElement element, RoleEntry roleMap)
		{
			string role = element.GetStructureType();
			Dictionary<string, string> map = roleMap?.GetRoleMap();
			if (role == null || map == null)
			{
				return role;
			}
			HashSet<string> seen = new HashSet<string> { role };
			while (map.TryGetValue(role, out string mapped) && seen.Add(mapped))
			{
				role = mapped;
			}
			return role;
		}
	}
}
