using ObjectTypes;

namespace CharacterCodes
{
	/// <summary>
	/// Base of the number objects: PdfInteger holds an int, RealValue a double, and each gives
	/// its value in both forms.
	/// </summary>
	internal abstract partial class CharacterCodeValue : PdfObject
	{
		public abstract double GetDouble();

		public abstract void SetDouble(double value);

		public abstract int GetIntValue();

		public abstract void SetIntValue(int value);

		public double ToDouble() => GetDouble();

		public int ToInt32() => GetIntValue();

		public int IntValue() => GetIntValue();
	}
}
