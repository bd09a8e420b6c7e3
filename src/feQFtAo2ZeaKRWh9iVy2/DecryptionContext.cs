namespace feQFtAo2ZeaKRWh9iVy2
{
	/// <summary>
	/// The security handler of an encrypted file. An unencrypted file has none: the parser and
	/// the streams then hold null and leave data as read.
	/// </summary>
	internal abstract partial class DecryptionContext
	{
		/// <summary>
		/// The number of the object whose strings are not encrypted (the encryption dictionary).
		/// </summary>
		public abstract uint ObjectNumber();

		public abstract byte[] Decrypt(byte[] data, uint objectNumber, uint generation);

		/// <summary>
		/// Decrypts stream data of the given object.
		/// </summary>
		public abstract Chunking.ChunkedBuffer m5y4s3KgpN8(Chunking.ChunkedBuffer data, uint objectNumber, uint generation);

		/// <summary>
		/// Encrypts stream data of the given object.
		/// </summary>
		public abstract Chunking.ChunkedBuffer qVg4sM8Chxl(Chunking.ChunkedBuffer data, uint objectNumber, uint generation);
	}
}
