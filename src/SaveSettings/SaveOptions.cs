using PdfVersions;

namespace SaveSettings
{
	/// <summary>
	/// How a document is saved: the version its header states and, when set, its encryption.
	/// </summary>
	internal class SaveOptions
	{
		private EncryptionInfo encryption;

		/// <summary>
		/// A new set each time: PDF 1.7, not encrypted.
		/// </summary>
		public static SaveOptions Default => new SaveOptions();

		public PdfVersion Version { get; set; } = new PdfVersion(1, 7);

		public EncryptionInfo GetEncryptionInfo() => encryption;

		public void SetEncryptionInfo(EncryptionInfo value)
		{
			encryption = value;
		}
	}

	/// <summary>
	/// The passwords, permission bits (the P entry) and cipher of an encrypted save: RC4 of 40 to
	/// 128 bits, or AES of 128 or 256 bits.
	/// </summary>
	internal class EncryptionInfo
	{
		public EncryptionInfo(string userPassword, string ownerPassword, int permissions, int keyBits, bool aes)
		{
			UserPassword = userPassword;
			OwnerPassword = ownerPassword;
			Permissions = permissions;
			KeyBits = keyBits;
			Aes = aes;
		}

		public string UserPassword { get; }

		public string OwnerPassword { get; }

		public int Permissions { get; }

		public int KeyBits { get; }

		public bool Aes { get; }
	}
}
