namespace Elements
{
    internal abstract partial class ElementSource
    {
        /// <summary>
        /// Text is the element drawn with a fill colour that can be changed.
        /// </summary>
        public bool IsFillColour() => this is TextElements.ColoredElement;

        public bool IsXObject() => IsForm();

        public FormElements.WatermarkPainter GetXObject() => GetFormXObject();
    }
}
