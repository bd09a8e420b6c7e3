/*
 * Immutable key made of a registry, an ordering and a supplement number, compared field by field
 * so it works as a dictionary or set key.
 */
using System;

namespace Checks.Model
{
	internal readonly struct RegistryKey: IEquatable<RegistryKey>
	{
		private readonly string registry;
		private readonly string ordering;
		private readonly int supplement;

		public RegistryKey(string registry, string ordering, int supplement)
		{
			this.registry = registry;
			this.ordering = ordering;
			this.supplement = supplement;
		}

		public string Registry => registry;
		public string Ordering => ordering;
		public int Supplement => supplement;

		public override bool Equals(object obj)
		{
			// Null or a boxed value of any other type is never equal.
			if (!(obj is RegistryKey))
				return false;

			return Equals((RegistryKey) obj);
		}

		public bool Equals(RegistryKey other)
		{
			// Ordinal comparison is case-sensitive, and two null strings count as equal.
			return string.Equals(Registry, other.Registry, StringComparison.Ordinal) && string.Equals(Ordering,
			    other.Ordering, StringComparison.Ordinal) && Supplement == other.Supplement;
		}

		public override int GetHashCode()
		{
			// The tuple hash uses the same three fields as Equals, so equal keys hash alike.
			return (Registry, Ordering, Supplement).GetHashCode();
		}

		public static bool operator ==(RegistryKey a, RegistryKey b)
		{
			return a.Equals(b);
		}

		public static bool operator !=(RegistryKey a, RegistryKey b)
		{
			return !(a == b);
		}
	}
}
