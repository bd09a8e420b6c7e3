/*
 * Decodes or encodes length bytes of a chunked buffer from offset, returning a buffer.
 */
using System;

namespace StreamFilters
{
	internal interface IStreamCodec : IDisposable
	{
		Chunking.ChunkedBuffer Decode(Chunking.ChunkedBuffer bytes, long offset, long length);

		Chunking.ChunkedBuffer Encode(Chunking.ChunkedBuffer bytes, long offset, long length);
	}
}
