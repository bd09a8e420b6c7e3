using ElementTypes;
using RoleMapping;
using TaggedStructure.Analysis;

namespace RoleResolvers
{
	/// <summary>
	/// The standard role an element stands for: its own type when that is standard, else the
	/// standard type the role map leads it to.
	/// </summary>
	internal static class StandardRoleResolver
	{
		public static string GetStandardRole(StructureElement element, RoleEntry roleMap)
		{
			return StructureTreeHelper.ResolveRoleMapping(element, roleMap);
		}
	}
}
