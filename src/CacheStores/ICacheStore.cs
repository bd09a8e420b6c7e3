using System;
using Microsoft.Extensions.Caching.Memory;

namespace CacheStores
{
	internal interface ICacheStore : IDisposable
	{
		ObjectTypes.PdfObject Get(PdfReferences.PdfReference key);

		/// <summary>
		/// Load gives the reference for an id, and Get reads the object behind that reference.
		/// </summary>
		PdfReferences.PdfReference Load(ulong id);

		MemoryCache GetMemoryCache();
	}
}
