using DecodeErrors;
using Filters;
using KeyModels;
using StreamFilters;

namespace FilterCodecFactories
{
	/// <summary>
	/// Builds the codec for one filter of a stream's filter chain.
	/// </summary>
	internal static class FilterCodecFactory
	{
		public static IStreamCodec Create(FilterEntry filter)
		{
			CMapOperator name = filter.Name.Symbol;
			if (name == CMapOperator.FlateDecode || name == CMapOperator.ShortFlate)
			{
				return new FlateCodec(filter.GetParameters());
			}
			if (name == CMapOperator.LZWDecode || name == CMapOperator.ShortLzw)
			{
				return new LzwCodec(filter.GetParameters());
			}
			if (name == CMapOperator.ASCIIHexDecode || name == CMapOperator.ShortAsciiHex)
			{
				return new AsciiHexCodec();
			}
			if (name == CMapOperator.ASCII85Decode || name == CMapOperator.ShortAscii85)
			{
				return new Ascii85Codec();
			}
			if (name == CMapOperator.RunLengthDecode || name == CMapOperator.ShortRunLength)
			{
				return new RunLengthCodec();
			}
			// Image data stays encoded for the image decoders; a Crypt filter with no security
			// handler is the identity.
			if (name == CMapOperator.DCTDecode || name == CMapOperator.ShortDct || name == CMapOperator.JPXDecode || name == CMapOperator.JBIG2Decode || name == CMapOperator.CCITTFaxDecode || name == CMapOperator.ShortCcittFax || name == CMapOperator.Crypt)
			{
				return new PassThroughCodec();
			}
			throw new DecodeException("Unsupported filter /" + name.Name);
		}
	}
}
