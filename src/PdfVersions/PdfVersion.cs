namespace PdfVersions
{
	/// <summary>
	/// A PDF version, as a file's header states it ("%PDF-1.7").
	/// </summary>
	internal class PdfVersion
	{
		public PdfVersion(int major, int minor)
		{
			Major = major;
			Minor = minor;
		}

		public int Major { get; }

		public int Minor { get; }

		public override string ToString() => Major + "." + Minor;
	}
}
