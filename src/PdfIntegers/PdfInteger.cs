/*
 * Holds a PDF integer object as a mutable int, converts it to double and real values, writes it as
 * ASCII digits, and gives bitwise and shift operators that each return a new object.
 */
using CharacterCodes;
using ObjectVisitors;
using Asn1Values;
using ContentWriting;
using ObjectTypes;
using System.Diagnostics;
using System.Text;
using System.Globalization;
using System;

namespace PdfIntegers
{
	[DebuggerDisplay("({Integer})")]
	internal class PdfInteger : CharacterCodeValue
	{
		private int value;

		public PdfInteger(int value)
		{
			this.value = value;
		}

		public int GetValue()
		{
			return value;
		}

		public void SetValue(int value)
		{
			this.value = value;
		}

		public override int GetIntValue() => GetValue();

		public override void SetIntValue(int value) => SetValue(value);

		public override double GetDouble()
		{
			return GetValue();
		}

		public override void SetDouble(double value)
		{
			// The cast truncates toward zero: 2.7 stores 2 and -2.7 stores -2.
			SetValue((int)value);
		}

		public override bool IsNumeric()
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

		/// <summary>
		/// Reports the change with direct set to true, where PdfReference passes false.
		/// </summary>
		protected internal override void MarkDirty()
		{
			SetModified(direct: true);
		}

		/// <summary>
		/// Clone and Duplicate each give a separate object with the same value, so changing one
		/// leaves the other as it is.
		/// </summary>
		public override PdfObject Clone()
		{
			return new PdfInteger(GetValue());
		}

		public override PdfObject Duplicate()
		{
			return new PdfInteger(GetValue());
		}

		public override void Write(IContentWriter writer)
		{
			Encoding encoding = Encoding.ASCII;
			int number = GetValue();
			// Invariant culture keeps group separators and culture-specific signs out of the text,
			// so -42 is written as the three bytes of "-42".
			byte[] array = encoding.GetBytes(number.ToString(CultureInfo.InvariantCulture));
			writer.Write(array, 0, array.Length);
		}

		public override void Accept(IVisitor visitor)
		{
			visitor.Visit(this);
		}

		public static PdfInteger operator &(PdfInteger left, PdfInteger right)
		{
			return new PdfInteger(left.GetValue() & right.GetValue());
		}

		public static PdfInteger operator |(PdfInteger left, PdfInteger right)
		{
			return new PdfInteger(left.GetValue() | right.GetValue());
		}

		public static PdfInteger operator ^(PdfInteger left, PdfInteger right)
		{
			return new PdfInteger(left.GetValue() ^ right.GetValue());
		}

		/// <summary>
		/// C# uses only the low five bits of an int shift count, so a shift of 33 acts as a shift
		/// of 1.
		/// </summary>
		public static PdfInteger operator <<(PdfInteger left, int shift)
		{
			return new PdfInteger(left.GetValue() << shift);
		}

		/// <summary>
		/// The shift is arithmetic and keeps the sign: -8 &gt;&gt; 1 gives -4.
		/// </summary>
		public static PdfInteger operator >>(PdfInteger left, int shift)
		{
			return new PdfInteger(left.GetValue() >> shift);
		}

		public static PdfInteger operator ~(PdfInteger operand)
		{
			return new PdfInteger(~operand.GetValue());
		}

		public static PdfInteger operator ++(PdfInteger operand)
		{
			// The operand is left as it is, so x++ still yields the old value; a separate object
			// holds the new one. Overflow wraps at int.MaxValue in an unchecked context.
			PdfInteger o = operand;
			int num = o.GetValue() + 1;
			return new PdfInteger(num);
		}

		public static PdfInteger operator --(PdfInteger operand)
		{
			// Like ++, this leaves the operand as it is and returns a separate object with the new
			// value.
			PdfInteger o = operand;
			int num = o.GetValue() - 1;
			return new PdfInteger(num);
		}

		/// <summary>
		/// A null operand throws here, since GetValue is called on it.
		/// </summary>
		public static implicit operator int(PdfInteger operand)
		{
			return operand.GetValue();
		}

		public static implicit operator double(PdfInteger operand)
		{
			return operand.GetDouble();
		}

		public static explicit operator RealValue(PdfInteger operand)
		{
			return new RealValue(operand.GetDouble());
		}
	}
}
