using System;
using Microsoft.Extensions.Caching.Memory;

namespace CacheStores
{
	internal interface ICacheStore : IDisposable
	{
		ObjectTypes.PdfObject Get(XhqmOVoo2ZqOpWCeAHcG.PdfReference key);

		XhqmOVoo2ZqOpWCeAHcG.PdfReference Load(ulong id);

		MemoryCache GetMemoryCache();
	}
}
