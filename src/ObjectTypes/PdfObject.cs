using System;
using ArrayTypes;
using CharacterCodes;
using DictionaryTypes;
using Document.Names;
using PdfIntegers;
using ContentWriting;
using ObjectVisitors;
using PdfStrings;
using PdfStreams;
using PdfReferences;

namespace ObjectTypes
{
	/// <summary>
	/// Base of every PDF object. The type tests look at the object itself, so an indirect
	/// reference answers only IsIndirect; the casts resolve a reference to its target first.
	/// Several members are known to callers under more than one name; the short aliases below
	/// call the one real member.
	/// </summary>
	internal abstract partial class PdfObject
	{
		private PdfObject parent;

		private bool modified;

		/// <summary>
		/// The container, or the reference that wraps this object when it is a numbered object.
		/// </summary>
		public PdfObject Parent
		{
			get
			{
				return parent;
			}
			set
			{
				parent = value;
			}
		}

		public bool IsModified()
		{
			return modified;
		}

		/// <summary>
		/// A direct change also marks the containers up to the enclosing numbered object; a
		/// change seen through a reference stops at the reference.
		/// </summary>
		protected void SetModified(bool direct)
		{
			modified = true;
			if (direct && parent != null)
			{
				parent.MarkDirty();
			}
		}

		protected internal virtual void MarkDirty()
		{
			SetModified(direct: true);
		}

		protected internal virtual void MarkAsPrimitive() => MarkDirty();

		protected internal virtual void MarkAsStream() => MarkDirty();

		/// <summary>
		/// Copies the object; containers copy their entries one level deep.
		/// </summary>
		public virtual PdfObject Clone() => CreateCopy();

		public virtual PdfObject CreateCopy() => Clone();

		/// <summary>
		/// Copies the object and everything it holds directly; references are kept, not followed.
		/// </summary>
		public virtual PdfObject Duplicate() => CreateDeepCopy();

		public virtual PdfObject CreateDeepCopy() => Clone();

		public abstract void Write(IContentWriter writer);

		public abstract void Accept(IVisitor visitor);

		/// <summary>
		/// The object a reference points to; any other object is its own target.
		/// </summary>
		public virtual PdfObject GetTarget() => this;

		public virtual PdfObject GetSelf() => GetTarget();

		public PdfObject Resolve() => GetTarget();

		public virtual PdfObject AsReference() => null;

		public virtual bool IsIndirect() => false;

		public virtual bool IsNull() => false;

		public virtual bool IsBoolean() => false;

		/// <summary>
		/// True for integers.
		/// </summary>
		public virtual bool IsNumeric() => false;

		public bool IsInt32() => IsNumeric();

		public bool IsInteger() => IsNumeric();

		/// <summary>
		/// True for reals.
		/// </summary>
		public virtual bool IsPrimitive() => false;

		public bool IsReal() => IsPrimitive();

		public bool IsNumber() => IsNumeric() || IsPrimitive();

		public virtual bool IsName() => false;

		/// <summary>
		/// True for literal and hexadecimal strings.
		/// </summary>
		public virtual bool IsString() => false;

		public virtual bool IsLiteral() => false;

		public virtual bool IsHexString() => false;

		public virtual bool IsArray() => false;

		public virtual bool IsDictionary() => false;

		/// <summary>
		/// True for a dictionary and for a stream, which carries one.
		/// </summary>
		public virtual bool HasDictionary() => IsDictionary();

		public virtual bool IsComment() => false;

		/// <summary>
		/// True when the written form begins with a delimiter, so no space is needed before it.
		/// </summary>
		public virtual bool IsSimpleValue() => false;

		/// <summary>
		/// True when the written form ends with a delimiter, so no space is needed after it.
		/// </summary>
		public virtual bool IsTextual() => false;

		public virtual bool IsConstructed() => false;

		public virtual bool IsIndefinite() => false;

		public NameObject AsName() => (NameObject)GetTarget();

		public CharacterCodeValue AsNumber() => (CharacterCodeValue)GetTarget();

		public CharacterCodeValue AsCharacterCode() => AsNumber();

		public CharacterCodeValue GetNumber() => AsNumber();

		public PdfInteger AsInteger() => (PdfInteger)GetTarget();

		public int GetInt32() => AsNumber().ToInt32();

		public PdfNameObject AsString() => (PdfNameObject)GetTarget();

		public WidthArray AsArray() => (WidthArray)GetTarget();

		public WidthArray AsWidthArray() => AsArray();

		public DictionaryObject AsDictionary() => GetTarget() is PdfStream stream ? stream.GetDictionary() : (DictionaryObject)GetTarget();

		public PdfStream AsStream() => (PdfStream)GetTarget();
	}
}
