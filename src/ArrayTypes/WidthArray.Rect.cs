namespace ArrayTypes
{
	/// <summary>
	/// A rectangle array read by its corners, whichever order they are stored in.
	/// </summary>
	internal partial class WidthArray
	{
		public double GetLlx() => System.Math.Min(Get(0).AsNumber().ToDouble(), Get(2).AsNumber().ToDouble());

		public double GetLly() => System.Math.Min(Get(1).AsNumber().ToDouble(), Get(3).AsNumber().ToDouble());

		public double GetUrx() => System.Math.Max(Get(0).AsNumber().ToDouble(), Get(2).AsNumber().ToDouble());

		public double GetUry() => System.Math.Max(Get(1).AsNumber().ToDouble(), Get(3).AsNumber().ToDouble());
	}
}
