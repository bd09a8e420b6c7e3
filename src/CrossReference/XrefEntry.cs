using CacheStores;
using Decoding;
using ObjectTypes;

namespace CrossReference
{
	/// <summary>
	/// One cross-reference entry; CreateObject ties it to the reader its object is read with.
	/// </summary>
	internal abstract class XrefEntry
	{
		protected ObjectDecoder Reader { get; private set; }

		public void CreateObject(ObjectDecoder reader)
		{
			Reader = reader;
		}

		/// <summary>
		/// Reads the object the entry stands for; null when there is none with this generation.
		/// </summary>
		public abstract PdfObject Load(ObjectCacheStore store, uint objectNumber, uint generation);
	}

	/// <summary>
	/// An object stored at a byte offset of the file.
	/// </summary>
	internal class InUseXrefEntry : XrefEntry
	{
		public InUseXrefEntry(int offset, int generation)
		{
			Offset = offset;
			Generation = generation;
		}

		public int Offset { get; }

		public int Generation { get; }

		public override PdfObject Load(ObjectCacheStore store, uint objectNumber, uint generation)
		{
			if (generation != (uint)Generation)
			{
				return null;
			}
			lock (Reader)
			{
				Reader.SeekTo(Offset);
				return Reader.ReadTaggedValue();
			}
		}
	}

	/// <summary>
	/// A free object number; NextFree links the list of free numbers.
	/// </summary>
	internal class FreeXrefEntry : XrefEntry
	{
		public FreeXrefEntry(int nextFree, int generation)
		{
			NextFree = nextFree;
			Generation = generation;
		}

		public int NextFree { get; }

		public int Generation { get; }

		public override PdfObject Load(ObjectCacheStore store, uint objectNumber, uint generation) => null;
	}

	/// <summary>
	/// An object held at position Index of the object stream numbered StreamNumber; its
	/// generation is always 0.
	/// </summary>
	internal class CompressedXrefEntry : XrefEntry
	{
		public CompressedXrefEntry(int streamNumber, int index)
		{
			StreamNumber = streamNumber;
			Index = index;
		}

		public int StreamNumber { get; }

		public int Index { get; }

		public override PdfObject Load(ObjectCacheStore store, uint objectNumber, uint generation)
		{
			if (generation != 0)
			{
				return null;
			}
			return store.GetObjectStream((uint)StreamNumber)?.Get(Index, objectNumber);
		}
	}
}
