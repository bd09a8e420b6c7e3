using System.Collections.Generic;
using CrossReference;
using Decoding;
using Microsoft.Extensions.Caching.Memory;
using ObjectTypes;
using PdfStreams;
using PdfReferences;

namespace CacheStores
{
	/// <summary>
	/// The numbered objects of one file: one reference per object number and generation, each
	/// loaded on first use through the cross-reference entries. Decoded object streams are kept
	/// in the memory cache.
	/// </summary>
	internal class ObjectCacheStore : ICacheStore
	{
		private readonly Dictionary<ulong, PdfReference> references = new Dictionary<ulong, PdfReference>();

		private readonly Dictionary<uint, XrefEntry> entries = new Dictionary<uint, XrefEntry>();

		private readonly MemoryCache memoryCache = new MemoryCache(new MemoryCacheOptions());

		/// <summary>
		/// Takes the entries of the newest section first, so an update hides what it replaces.
		/// </summary>
		public void SetCrossReference(XrefSection newest)
		{
			HashSet<XrefSection> seen = new HashSet<XrefSection>();
			for (XrefSection section = newest; section != null && seen.Add(section); section = section.Prev)
			{
				foreach (KeyValuePair<uint, XrefEntry> entry in section.GetEntries())
				{
					if (!entries.ContainsKey(entry.Key))
					{
						entries.Add(entry.Key, entry.Value);
					}
				}
			}
		}

		/// <summary>
		/// The reference for an id of object number (high 32 bits) and generation (low 32 bits).
		/// </summary>
		public PdfReference Load(ulong id)
		{
			lock (references)
			{
				if (!references.TryGetValue(id, out PdfReference reference))
				{
					reference = new PdfReference(this, null);
					reference.SetObjectNumber(id);
					references.Add(id, reference);
				}
				return reference;
			}
		}

		/// <summary>
		/// Reads the object of a reference; null for a free or unknown number.
		/// </summary>
		public PdfObject Get(PdfReference key)
		{
			ulong id = key.GetObjectNumber();
			XrefEntry entry;
			lock (references)
			{
				if (!entries.TryGetValue((uint)(id >> 32), out entry))
				{
					return null;
				}
			}
			PdfObject value = entry.Load(this, (uint)(id >> 32), (uint)id);
			if (value != null)
			{
				value.Parent = key;
			}
			return value;
		}

		public ObjectStream GetObjectStream(uint streamNumber)
		{
			return memoryCache.GetOrCreate(streamNumber, item => Load((ulong)streamNumber << 32).GetWrapped() is PdfStream stream ? new ObjectStream(stream, this) : null);
		}

		public MemoryCache GetMemoryCache() => memoryCache;

		public void Dispose()
		{
			memoryCache.Dispose();
		}
	}
}
