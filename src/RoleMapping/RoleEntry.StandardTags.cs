using System.Collections.Generic;

namespace RoleMapping
{
	/// <summary>
	/// The names the role-map checks call this type's members by.
	/// </summary>
	internal partial class RoleEntry
	{
		/// <summary>
		/// Whether the name is one of the standard structure types (which a role map must not remap).
		/// </summary>
		public static bool IsStandardTag(string role) => TaggedStructure.Analysis.StructureTreeHelper.IsStandardRole(role);
	}
}
