/*
 * Stands for an indirect object: it holds its target or loads it from the cache store when first
 * asked, and writes itself as the number the writer gives it.
 */
using System;
using System.Text;

using ObjectTypes;
using ContentWriting;
using CacheStores;
using PdfFiles;
using ObjectVisitors;
using ResourceKeys;
using System.Globalization;

namespace PdfReferences
{
	internal class PdfReference : ObjectTypes.PdfObject
	{
		private ObjectTypes.PdfObject target;

		private readonly ICacheStore cacheStore;

		private PdfDocument document;

		private ulong objectNumber;

		internal PdfReference(ICacheStore cacheStore, PdfObject target)
		{
			this.target = target;
			// A target given now gets this reference as its parent; a null one is loaded on first
			// use.
			if (this.target != null)
			{
				this.target.Parent = this;
			}
			this.cacheStore = cacheStore;
		}

		private void LoadTarget()
		{
			target = cacheStore.Get(this);
		}

		internal PdfDocument Document
		{
			get
			{
				return document;
			}
			set
			{
				document = value;
			}
		}

		public PdfObject GetWrapped()
		{
			// If the store also returns null, target stays null and the next call asks the store
			// again.
			if (target == null)
			{
				LoadTarget();
			}
			return target;
		}

		public void SetWrapped(PdfObject value)
		{
			// Throws on an indirect value, so a reference never wraps another reference.
			if (value.IsIndirect())
			{
				throw new Exception(StringLookup.GetMessage((1399948831 - 1091270228) ^ 308739851));
			}
			target = value;
			value.Parent = this;
		}

		public override PdfObject GetTarget()
		{
			return GetWrapped();
		}

		protected internal override void MarkDirty()
		{
			SetModified(direct: false);
		}

		public override PdfObject Clone()
		{
			// The copy clones the loaded target and shares the cache store; its document and
			// object number are left unset.
			return new PdfReference(cacheStore, GetWrapped().Clone());
		}

		public override PdfObject AsReference()
		{
			return this;
		}

		public override void Write(IContentWriter writer)
		{
			Encoding encoding = Encoding.ASCII;
			// The number comes from the writer, not from the objectNumber field.
			int number = writer.GetObjectNumber(this);
			byte[] array = encoding.GetBytes(string.Concat(number.ToString(CultureInfo.InvariantCulture), StringLookup.GetMessage(-342819732 ^ -342880932)));
			writer.Write(array, 0, array.Length);
		}

		internal ulong GetObjectNumber()
		{
			return objectNumber;
		}

		internal void SetObjectNumber(ulong value)
		{
			objectNumber = value;
		}

		public override bool IsIndirect()
		{
			return true;
		}

		public override bool IsSimpleValue()
		{
			return false;
		}

		public override bool IsTextual()
		{
			return false;
		}

		public override void Accept(IVisitor visitor)
		{
			visitor.Visit(this);
		}
	}
}
