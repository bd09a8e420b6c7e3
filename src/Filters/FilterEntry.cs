namespace Filters
{
	/// <summary>
	/// One filter name with its parameters and the encryptor passed on to the codec that is built
	/// from it.
	/// </summary>
	internal partial class FilterEntry
	{
		private feQFtAo2ZeaKRWh9iVy2.DecryptionContext encryptor;

		private readonly pb60Rroub40V0WXJkFDo.vsAFVWoug65R9cbdPNbN name;

		private DictionaryTypes.DictionaryObject parameters;

		/// <summary>
		/// Builds an entry with no encryptor.
		/// </summary>
		public FilterEntry (pb60Rroub40V0WXJkFDo.vsAFVWoug65R9cbdPNbN a, DictionaryTypes.DictionaryObject b) : this(a, b, (feQFtAo2ZeaKRWh9iVy2.DecryptionContext)null)
		{
		}

		/// <summary>
		/// Parameters may be null; nothing here checks them.
		/// </summary>
		public FilterEntry (pb60Rroub40V0WXJkFDo.vsAFVWoug65R9cbdPNbN a, DictionaryTypes.DictionaryObject b, feQFtAo2ZeaKRWh9iVy2.DecryptionContext c)
		{
			name = a;
			SetEncryptor(c);
			SetParameters(b);
		}

		[global::System.Runtime.CompilerServices.SpecialName]
		public feQFtAo2ZeaKRWh9iVy2.DecryptionContext GetEncryptor ()
		{
			return encryptor;
		}

		[global::System.Runtime.CompilerServices.SpecialName]
		public void SetEncryptor (feQFtAo2ZeaKRWh9iVy2.DecryptionContext a)
		{
			encryptor = a;
		}

		public pb60Rroub40V0WXJkFDo.vsAFVWoug65R9cbdPNbN Name {
			get {
				return name;
			}
		}

		[global::System.Runtime.CompilerServices.SpecialName]
		public DictionaryTypes.DictionaryObject GetParameters ()
		{
			return parameters;
		}

		[global::System.Runtime.CompilerServices.SpecialName]
		public void SetParameters (DictionaryTypes.DictionaryObject a)
		{
			parameters = a;
		}
	}
}
