/*
 * A one-input FunctionBase that keeps the function built from its definition's Alternate and a
 * ValueSource made from the definition's source. Applying it wraps the single input, together with
 * itself, in a FunctionTerm.
 */
using System;
using System.Globalization;
using ResourceKeys;
using ColorList = Colors.Color;
using FunctionBase = ColorSpaces.ColorSpace;
using FunctionDefinition = ColorSpaceKeys.ColorSpaceKey;
using FunctionTerm = Colors.TintColor;

namespace ScalarFunctions
{
	internal class ScalarFunction : FunctionBase
	{
		private FunctionBase innerFunction;

		private ValueSource innerValue;

		/// <summary>
		/// The inner function and the value source are resolved once here and are only read
		/// afterwards.
		/// </summary>
		public ScalarFunction(FunctionDefinition a) : base(a)
		{
			this.SetInnerFunction(FunctionBase.FromDefinition(a.Alternate));
			this.SetInnerValue(ValueSource.Create(a.GetSource()));
		}

		/// <summary>
		/// Gives the same term as Apply with the input 1.
		/// </summary>
		public override ColorList Derivative()
		{
			return new FunctionTerm(1d, this);
		}

		/// <summary>
		/// Any input length other than one throws, with the length appended to the message: two
		/// inputs make the message end in 2, while a single input of 0.4 gives a term holding 0.4.
		/// </summary>
		public override ColorList Apply(double[] a)
		{
			if (a.Length != 1)
			{
				string message = StringLookup.GetMessage(unchecked(1062356848 - -734201445) ^ 1796574901);
				int count = a.Length;
				throw new Exception(message + count.ToString(CultureInfo.InvariantCulture));
			}
			return new FunctionTerm(a[0], this);
		}

		public override int Arity()
		{
			return 1;
		}

		public override bool IsScalar()
		{
			return true;
		}

		public FunctionBase InnerFunction()
		{
			return this.innerFunction;
		}

		private void SetInnerFunction(FunctionBase value)
		{
			this.innerFunction = value;
		}

		public ValueSource InnerValue()
		{
			return this.innerValue;
		}

		private void SetInnerValue(ValueSource value)
		{
			this.innerValue = value;
		}
	}
}
