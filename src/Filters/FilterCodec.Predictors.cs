/*
 * Applies and reverses the TIFF and PNG row predictors on ChunkedBuffer data, taking the row width
 * in bytes from GetColumns on the decode parameters. The DecodePng* and EncodePng* wrappers each
 * fix a PNG filter type and pass it on to DecodePng or EncodePng. Those two walk the rows byte by
 * byte and share Predict for the left, up and upper-left estimate. Decoding strips a filter byte
 * from the front of each row. Encoding writes that byte and pads a short last row with zeros
 * through ByteAt. All sums wrap modulo 256 through the (byte) casts, so decoding rows encoded with
 * the same type gives their bytes back.
 */
namespace Filters
{
    using ChunkedBuffer = Chunking.ChunkedBuffer;
    using DictionaryObject = DictionaryTypes.DictionaryObject;

    internal partial class FilterCodec
    {
        /// <summary>
        /// Rows are Columns bytes wide, like DecodePngUp: each byte is predicted from the byte
        /// before it in the row (left), the byte above it (up) or both.
        /// </summary>
        private static ChunkedBuffer DecodeTiff(ChunkedBuffer data, DictionaryObject decodeParms)
        {
            // Width is the row length used by the i % width test below. With a width of 1, every
            // byte starts a row and the data passes through unchanged.
            var width = GetColumns(decodeParms);
            ChunkedBuffer result = new ChunkedBuffer(data);
            for (long i = 0; i < result.Length; i++)
            {
                // A byte at the start of a row keeps its value, and every other byte gets its left
                // neighbour added. With width 3, the bytes 10, 5, 5 become 10, 15, 20.
                if (i % width != 0)
                {
                    // result.GetByte(i - 1) was already decoded on the previous pass, so the sums
                    // accumulate along the row. The cast wraps, so 200 + 100 gives 44.
                    result.SetByte(i, (byte)(result.GetByte(i) + result.GetByte(i - 1)));
                }
            }
            return result;
        }

        private static ChunkedBuffer EncodeTiff(ChunkedBuffer data, DictionaryObject decodeParms)
        {
            var width = GetColumns(decodeParms);
            ChunkedBuffer result = new ChunkedBuffer(data);
            for (long i = result.Length - 1; i >= 0; i--)
            {
                if (i % width != 0)
                {
                    // The differences come from data, not from result, so each output byte is its
                    // input byte minus the input byte to its left. With width 3, the bytes 10, 15,
                    // 20 become 10, 5, 5.
                    result.SetByte(i, (byte)(data.GetByte(i) - data.GetByte(i - 1)));
                }
            }
            return result;
        }

        private static ChunkedBuffer DecodePngNone(ChunkedBuffer data, DictionaryObject decodeParms) => DecodePng(data, decodeParms, 0);

        private static ChunkedBuffer DecodePngSub(ChunkedBuffer data, DictionaryObject decodeParms) => DecodePng(data, decodeParms, 1);

        private static ChunkedBuffer DecodePngAverage(ChunkedBuffer data, DictionaryObject decodeParms) => DecodePng(data, decodeParms, 3);

        private static ChunkedBuffer DecodePngPaeth(ChunkedBuffer data, DictionaryObject decodeParms) => DecodePng(data, decodeParms, 4);

        /// <summary>
        /// Each row names its own PNG filter in its first byte.
        /// </summary>
        private static ChunkedBuffer DecodePngOptimum(ChunkedBuffer data, DictionaryObject decodeParms) => DecodePng(data, decodeParms, -1);

        private static ChunkedBuffer EncodePngNone(ChunkedBuffer data, DictionaryObject decodeParms) => EncodePng(data, decodeParms, 0);

        private static ChunkedBuffer EncodePngSub(ChunkedBuffer data, DictionaryObject decodeParms) => EncodePng(data, decodeParms, 1);

        private static ChunkedBuffer EncodePngUp(ChunkedBuffer data, DictionaryObject decodeParms) => EncodePng(data, decodeParms, 2);

        private static ChunkedBuffer EncodePngAverage(ChunkedBuffer data, DictionaryObject decodeParms) => EncodePng(data, decodeParms, 3);

        private static ChunkedBuffer EncodePngPaeth(ChunkedBuffer data, DictionaryObject decodeParms) => EncodePng(data, decodeParms, 4);

        /// <summary>
        /// Optimum encodes every row with filter 2 (up). The type byte written at the start of each
        /// row lets the optimum decoder read that choice back.
        /// </summary>
        private static ChunkedBuffer EncodePngOptimum(ChunkedBuffer data, DictionaryObject decodeParms) => EncodePng(data, decodeParms, 2);

        /// <summary>
        /// Reverses the PNG filter of each row: type is the filter to use, or -1 to take it from
        /// the row's first byte. Like DecodePngUp, a trailing partial row is dropped.
        /// </summary>
        private static ChunkedBuffer DecodePng(ChunkedBuffer data, DictionaryObject decodeParms, int type)
        {
            var width = GetColumns(decodeParms);
            // Each encoded row is one filter byte plus width data bytes. Checked makes a width of
            // int.MaxValue throw OverflowException instead of wrapping.
            var columns = checked(width + 1);
            // Only whole encoded rows are counted, after the length is capped at int.MaxValue.
            // Width 3 and 9 input bytes give 4 columns and 2 rows, and the ninth byte is dropped.
            var rows = (int) (System.Math.Min(data.Length, int.MaxValue) / columns);
            // The output holds width bytes per row, 6 in that example, and keeps the input's block
            // size.
            ChunkedBuffer result = new ChunkedBuffer(checked(width * rows), data.GetBlockSize());
            for (var i = 0; i < rows; i++)
            {
                // With type -1, the row's leading byte names the filter. A value outside 0 to 4
                // makes Predict throw.
                var filter = type >= 0 ? type : data.GetByte((long)i * columns);
                for (var j = 0; j < width; j++)
                {
                    // Neighbours are read from result, which holds bytes already decoded. On the
                    // first row or in the first column they count as 0.
                    int left = j > 0 ? result.GetByte((long)i * width + j - 1) : 0;
                    int up = i > 0 ? result.GetByte((long)(i - 1) * width + j) : 0;
                    int upLeft = i > 0 && j > 0 ? result.GetByte((long)(i - 1) * width + j - 1) : 0;
                    // Takes row byte j + 1, which skips the filter byte, adds the prediction and
                    // wraps the sum to a byte.
                    result.SetByte((long)i * width + j, (byte)(data.GetByte((long)i * columns + j + 1) + Predict(filter, left, up, upLeft)));
                }
            }
            return result;
        }

        /// <summary>
        /// Writes each row as the filter type byte followed by the filtered bytes.
        /// </summary>
        private static ChunkedBuffer EncodePng(ChunkedBuffer data, DictionaryObject decodeParms, int type)
        {
            var width = GetColumns(decodeParms);
            // Rows are rounded up. Width 3 and 7 input bytes give 3 rows, and ByteAt pads the last
            // one.
            var rows = (int) ((data.Length + width - 1) / width);
            // The output is (width + 1) * rows bytes, 12 in that example. A source block size of 0
            // is replaced by 65536.
            ChunkedBuffer result = new ChunkedBuffer(checked((width + 1) * rows), data.GetBlockSize() == 0 ? 65536 : data.GetBlockSize());
            for (var i = 0; i < rows; i++)
            {
                result.SetByte((long)i * (width + 1), (byte)type);
                for (var j = 0; j < width; j++)
                {
                    int left = j > 0 ? ByteAt(data, (long)i * width + j - 1) : 0;
                    int up = i > 0 ? ByteAt(data, (long)(i - 1) * width + j) : 0;
                    int upLeft = i > 0 && j > 0 ? ByteAt(data, (long)(i - 1) * width + j - 1) : 0;
                    // The predictions use the original input bytes, which are exactly what
                    // decoding rebuilds. An input byte of 5 with a prediction of 10 is stored as
                    // 251, and decoding adds 10 back to get 5.
                    result.SetByte((long)i * (width + 1) + j + 1, (byte)(ByteAt(data, (long)i * width + j) - Predict(type, left, up, upLeft)));
                }
            }
            return result;
        }

        /// <summary>
        /// A last partial row is padded with zero bytes.
        /// </summary>
        private static int ByteAt(ChunkedBuffer data, long index) => index < data.Length ? data.GetByte(index) : 0;

        private static int Predict(int filter, int left, int up, int upLeft)
        {
            switch (filter)
            {
                case 0:
                    return 0;
                case 1:
                    return left;
                case 2:
                    return up;
                case 3:
                    // An integer average rounded down, so left 3 and up 4 give 3.
                    return (left + up) / 2;
                case 4:
                    // Paeth returns the neighbour closest to left + up - upLeft. Ties go to left
                    // first, then to up.
                    int estimate = left + up - upLeft;
                    int toLeft = System.Math.Abs(estimate - left);
                    int toUp = System.Math.Abs(estimate - up);
                    int toUpLeft = System.Math.Abs(estimate - upLeft);
                    // Left 10, up 20 and upLeft 15 give an estimate of 15 and distances 5, 5 and
                    // 0, so upLeft is returned.
                    return toLeft <= toUp && toLeft <= toUpLeft ? left : toUp <= toUpLeft ? up : upLeft;
                default:
                    // Reached in optimum decoding when a row's leading byte is above 4, such as 5.
                    // The fixed types the wrappers above pass are all from 0 to 4.
                    throw new DecodeErrors.DecodeException("Bad PNG filter type " + filter);
            }
        }
    }
}
