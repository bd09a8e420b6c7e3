/*
 * Pairs a filter name, fixed at construction, with a replaceable decode-parameter dictionary and
 * an optional decryption context. PdfStream.GetFilters builds one entry per filter, and SetFilters
 * reads the name and parameters back when it rewrites the stream dictionary.
 */
namespace Filters
{
	internal partial class FilterEntry
	{
		private Security.DecryptionContext encryptor;

		private readonly FilterNames.FilterName name;

		private DictionaryTypes.DictionaryObject parameters;

		/// <summary>
		/// Delegates to the three-argument constructor with a null decryption context.
		/// </summary>
		public FilterEntry (FilterNames.FilterName a, DictionaryTypes.DictionaryObject b) : this(a, b, null)
		{
		}

		public FilterEntry (FilterNames.FilterName a, DictionaryTypes.DictionaryObject b, Security.DecryptionContext c)
		{
			name = a;
			SetEncryptor(c);
			SetParameters(b);
		}

		[global::System.Runtime.CompilerServices.SpecialName]
		public Security.DecryptionContext GetEncryptor ()
		{
			return encryptor;
		}

		[global::System.Runtime.CompilerServices.SpecialName]
		public void SetEncryptor (Security.DecryptionContext a)
		{
			encryptor = a;
		}

		public FilterNames.FilterName Name {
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
