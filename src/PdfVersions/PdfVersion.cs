using System;
using System.Globalization;

namespace PdfVersions
{
	/// <summary>
	/// A PDF version, major and minor, as the header and the catalog's Version name give it.
	/// </summary>
	internal class PdfVersion : IComparable<PdfVersion>
	{
		public PdfVersion(int major, int minor)
		{
			Major = major;
			Minor = minor;
		}

		public int Major { get; }

		public int Minor { get; }

		/// <summary>
		/// Reads "major.minor"; null when the text is not of that form.
		/// </summary>
		public static PdfVersion Parse(string text)
		{
			string[] parts = text?.Split('.');
			int major, minor;
			if (parts == null || parts.Length != 2
				|| !int.TryParse(parts[0], NumberStyles.None, CultureInfo.InvariantCulture, out major)
				|| !int.TryParse(parts[1], NumberStyles.None, CultureInfo.InvariantCulture, out minor))
			{
				return null;
			}
			return new PdfVersion(major, minor);
		}

		public int CompareTo(PdfVersion other)
		{
			return Major != other.Major ? Major.CompareTo(other.Major) : Minor.CompareTo(other.Minor);
		}

		public override string ToString()
		{
			return Major.ToString(CultureInfo.InvariantCulture) + "." + Minor.ToString(CultureInfo.InvariantCulture);
		}
	}
}
