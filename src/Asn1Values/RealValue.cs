/*
 * Holds one finite double as a primitive, non-constructed value and writes it as plain decimal
 * text without an exponent. The constructor and SetValue both call ValidateValue first, and
 * SetDouble and SetIntValue go through SetValue, so NaN and infinities are never stored. Integer
 * views truncate toward zero. Copies and the ++ and -- operators return new instances.
 */
using System;

namespace Asn1Values
{
	[System.Diagnostics.DebuggerDisplay("({Real})")]
    internal class RealValue : CharacterCodes.CharacterCodeValue
	{
		private double realValue;

		public RealValue (double a)
		{
			ValidateValue(a);
			realValue = a;
		}

		[global::System.Runtime.CompilerServices.SpecialName]
		public double GetValue ()
		{
			return realValue;
		}

		[global::System.Runtime.CompilerServices.SpecialName]
		public void SetValue (double a)
		{
			ValidateValue(a);
			realValue = a;
		}

		public override double GetDouble() => GetValue();

		public override void SetDouble(double value) => SetValue(value);

		[global::System.Runtime.CompilerServices.SpecialName]
		public override int GetIntValue ()
		{
			// The cast truncates toward zero, so 2.9 gives 2 and -2.9 gives -2.
			return (int)GetValue();
		}

		[global::System.Runtime.CompilerServices.SpecialName]
		public override void SetIntValue (int a)
		{
			SetValue(a);
		}

		[global::System.Runtime.CompilerServices.SpecialName]
		public override bool IsPrimitive ()
		{
			return true;
		}

		[global::System.Runtime.CompilerServices.SpecialName]
		public override bool IsConstructed ()
		{
			return false;
		}

		[global::System.Runtime.CompilerServices.SpecialName]
		public override bool IsIndefinite ()
		{
			return false;
		}

		protected internal override void MarkAsPrimitive ()
		{
			SetModified(true);
		}

		public override ObjectTypes.PdfObject CreateCopy ()
		{
			return new RealValue(GetValue());
		}

		public override ObjectTypes.PdfObject CreateDeepCopy ()
		{
			return new RealValue(GetValue());
		}

		public override void Write (ContentWriting.IContentWriter a)
		{
			// b is the integer part truncated toward zero and c is the remaining fraction with the
			// same sign, so -0.5 gives b 0 and c -0.5 and still gets a leading minus sign.
			long b = (long)GetValue();

			if (b == long.MinValue || b == long.MaxValue) {
				throw new NotImplementedException(string.Format(ResourceKeys.StringLookup.GetMessage(1299142349 ^ 1299071219), b));
			}

			double c = GetValue() - b;

			if (b == 0L && c == 0d) {
				a.WriteByte(48);
				return;
			}

			if (b < 0L || c < 0d) {
				a.WriteByte(45);
				b = Math.Abs(b);
				c = Math.Abs(c);
			}

			int d;
			int e;
			int i;
			bool n;
			bool o;

			// This is the integer digit count: 345 gives (int)2.53 + 1 = 3, and the loop writes 3,
			// 4 and 5 using divisors 100, 10 and 1.
			d = (int)Math.Log10(b) + 1;

			for (int p = 0; p < d; p++)
			{
				long r = b / (long)Math.Pow(10d, (d - 1 - p)) % 10L;
				a.WriteByte((byte)(48L + r));
			}

			if (c == 0d)
			{
				return;
			}

			// Fraction digits come from repeated multiplying by ten and are truncated, not
			// rounded. Zeros are held in e and written only before a later nonzero digit, so
			// trailing zeros are dropped, and the point comes just before the first nonzero digit.
			// A nonzero integer part caps the fraction at six digits, so 2.5 writes 2.5. Otherwise
			// the six digits are counted from the first nonzero digit.
			e = 0;
			i = 0;
			n = false;
			o = (b != 0L);

			while (i < 6 || !o)
			{
				if (o) {
					i++;
				}

				c *= 10d;
				int x = (int)c;
				c -= x;

				if (x == 0) {
					e++;
				} else {
					if (!n) {
						a.WriteByte(46);
					}

					for (int @as = 0; @as < e; @as++) {
						a.WriteByte(48);
					}

					if (!o) {
						i++;
					}

					e = 0;
					o = true;
					n = true;
					a.WriteByte((byte)(48 + x));
				}
			}
		}

		public override void Accept (ObjectVisitors.IVisitor a)
		{
			a.Visit(this);
		}

		/// <summary>
		/// The operand is left as it is and a new object with the changed value is returned.
		/// </summary>
		public static RealValue operator ++ (RealValue a)
		{
			RealValue c = (a);
			double b = (c.GetValue() + 1d);
			return new RealValue(b);
		}

		public static RealValue operator -- (RealValue a)
		{
			RealValue c = (a);
			double b = (c.GetValue() - 1d);
			return new RealValue(b);
		}

		public static explicit operator int (RealValue a)
		{
			return a.GetIntValue();
		}

        public static implicit operator double(RealValue a)
		{
			return a.GetValue();
		}

		public static explicit operator PdfIntegers.PdfInteger (RealValue a)
		{
			return new PdfIntegers.PdfInteger(a.GetIntValue());
		}

		private static void ValidateValue(double a)
		{
			if (double.IsNaN(a)) {
				throw new ArgumentException(ResourceKeys.StringLookup.GetMessage(1935349115 ^ 1935279039));
			}
			if (double.IsInfinity(a)) {
				throw new ArgumentException(ResourceKeys.StringLookup.GetMessage(-1006996983 ^ -1006934825));
			}
		}
	}
}
