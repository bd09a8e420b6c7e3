namespace TextRendering
{
    /// <summary>
    /// A text state of its own for one run, copied from the state it shared, so that changing it
    /// changes no other run.
    /// </summary>
    internal class ColorChange : TextState
    {
        public ColorChange(TextState state) : base(state)
        {
        }
    }
}
