/*
 * Applies or reverses a predictor on a byte buffer, chosen by the numeric Predictor entry of a
 * parameter dictionary. Decode and Encode each read that entry through GetPredictor and hand the
 * buffer to one routine per predictor. A value of 1 passes the buffer through, 2 selects the TIFF
 * routine and 10 to 15 select the PNG routines; any other value throws. DecodePngUp takes its row
 * width from GetColumns, and no state is kept between calls.
 */
namespace Filters
{
    using ChunkedBuffer = Chunking.ChunkedBuffer;
    using DictionaryObject = DictionaryTypes.DictionaryObject;

    internal partial class FilterCodec
    {
        /// <summary>
        /// Decodes the given bytes.
        /// </summary>
        /// <param name="bytes">The bytes to decode.</param>
        /// <param name="decodeParms">The decode parameters.</param>
        /// <returns>The decoded bytes.</returns>
        public static ChunkedBuffer Decode(ChunkedBuffer bytes, DictionaryObject decodeParms)
        {
            switch (GetPredictor(decodeParms))
            {
                // A null dictionary or an absent Predictor entry also yields 1, so such input
                // comes back as the same buffer reference, not a copy.
                case 1:
                    return bytes;
                case 2:
                    return DecodeTiff(bytes, decodeParms);
                case 10:
                    return DecodePngNone(bytes, decodeParms);
                case 11:
                    return DecodePngSub(bytes, decodeParms);
                case 12:
                    return DecodePngUp(bytes, decodeParms);
                case 13:
                    return DecodePngAverage(bytes, decodeParms);
                case 14:
                    return DecodePngPaeth(bytes, decodeParms);
                case 15:
                    return DecodePngOptimum(bytes, decodeParms);
                default:
                    // Any predictor outside 1, 2 and 10 to 15, such as 3 or 16, ends here.
                    throw new System.Exception(ResourceKeys.StringLookup.GetMessage(-455327446 ^ -455249052));
            }
        }

        public static ChunkedBuffer Encode(ChunkedBuffer bytes, DictionaryObject decodeParms)
        {
            // Uses the same dispatch as Decode, so a predictor accepted there is accepted here
            // with the matching encoder.
            switch (GetPredictor(decodeParms))
            {
                case 1:
                    return bytes;
                case 2:
                    return EncodeTiff(bytes, decodeParms);
                case 10:
                    return EncodePngNone(bytes, decodeParms);
                case 11:
                    return EncodePngSub(bytes, decodeParms);
                case 12:
                    return EncodePngUp(bytes, decodeParms);
                case 13:
                    return EncodePngAverage(bytes, decodeParms);
                case 14:
                    return EncodePngPaeth(bytes, decodeParms);
                case 15:
                    return EncodePngOptimum(bytes, decodeParms);
                default:
                    throw new System.Exception(ResourceKeys.StringLookup.GetMessage(110110309 ^ -1002625248 ^ -1028902133));
            }
        }

        /// <summary>
        /// Defaults to 1 when the dictionary is null or the entry is missing or a null object. A
        /// non-numeric entry throws, with the key name placed between two looked-up message parts.
        /// </summary>
        private static int GetPredictor(DictionaryObject decodeParms)
        {
            if (decodeParms == null)
            {
                return 1;
            }
            ObjectTypes.PdfObject value = decodeParms.Get(KeyModels.CMapOperator.Predictor);
            if (value == null || value.IsNull())
            {
                return 1;
            }
            if (value.IsNumber())
            {
                return value.AsNumber().ToInt32();
            }
            throw new System.Exception(string.Concat(ResourceKeys.StringLookup.GetMessage(29138095 >> 3 ^ 3619417), KeyModels.CMapOperator.Predictor.Name, ResourceKeys.StringLookup.GetMessage(1107297372 ^ 1107375658)));
        }

        /// <summary>
        /// Returns the Columns entry and defaults to 1 like GetPredictor. A number below 1, for
        /// example 0, throws, as does a non-numeric entry, so callers can divide by the result and
        /// size buffers with it.
        /// </summary>
        private static int GetColumns(DictionaryObject decodeParms)
        {
            if (decodeParms == null)
            {
                return 1;
            }
            ObjectTypes.PdfObject value = decodeParms.Get(KeyModels.CMapOperator.Columns);
            if (value == null || value.IsNull())
            {
                return 1;
            }
            if (value.IsNumber())
            {
                int columns = value.AsNumber().ToInt32();
                if (columns >= 1)
                {
                    return columns;
                }
                throw new System.Exception(string.Concat(ResourceKeys.StringLookup.GetMessage(1583053887 >> 2 ^ 395736771), KeyModels.CMapOperator.Columns.Name, ResourceKeys.StringLookup.GetMessage(1365550993 ^ 1365611829)));
            }
            throw new System.Exception(string.Concat(ResourceKeys.StringLookup.GetMessage(1400924153 ^ 1400950325), KeyModels.CMapOperator.Columns.Name, ResourceKeys.StringLookup.GetMessage(-1184960332 ^ -1184906558)));
        }

        /// <summary>
        /// Each input row is one tag byte followed by width data bytes, and the tag byte is skipped
        /// without being read. Every output byte is the input byte plus the decoded byte directly
        /// above it, wrapping modulo 256. The width counts bytes and is taken straight from
        /// Columns.
        /// </summary>
        private static ChunkedBuffer DecodePngUp(ChunkedBuffer data, DictionaryObject decodeParms)
        {
            var width = GetColumns(decodeParms);
            // checked makes a width of int.MaxValue throw OverflowException instead of wrapping to
            // a negative row size.
            var columns = checked(width + 1);

            // Only whole rows count. With Columns 3 and 9 input bytes, columns is 4 and rows is 2,
            // so the ninth byte is dropped. The Min cap keeps the quotient within int.
            var rows = (int) (System.Math.Min(data.Length, int.MaxValue) / columns);
            ChunkedBuffer result = new ChunkedBuffer(checked(width * rows),
                data.GetBlockSize());

            // Input shorter than one row gives an empty result.
            if (rows < 1)
            {
                return result;
            }

            // The first row has no row above it, so its bytes are copied as they are, starting
            // after its tag byte at offset 1.
            ChunkedBuffer.CopyRange(data, 1L, result, 0L, width);
            for (var i = 1; i < rows; i++)
            {
                for (var j = 0; j < width; j++)
                {
                    // Rows are filled in order, so the row above is already decoded. For example,
                    // an input byte of 200 above a decoded 100 gives 300, which the byte cast
                    // reduces to 44.
                    result.SetByte(i * width + j,
                        (byte) (data.GetByte(i * columns + j + 1) +
                                result.GetByte((i - 1) * width + j)));
                }
            }

            return result;
        }
    }
}
