namespace GraphicsStates
{
    /// <summary>
    /// A graphics state that sets only how opaque stroking and filling are.
    /// </summary>
    internal class GraphicsOpacity : GraphicsState
    {
        public void SetOpacity(double opacity)
        {
            FillAlpha = opacity;
            StrokeAlpha = opacity;
        }
    }
}
