namespace ColorModel
{
    /// <summary>
    /// The component values of a colour, in the order its space gives them.
    /// </summary>
    internal class ColorList
    {
        private readonly double[] values;

        public ColorList(params double[] values)
        {
            this.values = values;
        }

        public int GetCount() => values.Length;

        public double this[int index] => values[index];
    }
}
