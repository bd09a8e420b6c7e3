namespace TextRendering
{
    /// <summary>
    /// The line cap style, as the J operator and the LC entry give it.
    /// </summary>
    internal enum TextRenderMode
    {
        Butt,
        Round,
        ProjectingSquare
    }

    /// <summary>
    /// The text rendering modes 0 to 7 of the Tr operator.
    /// </summary>
    internal enum TextRenderingMode
    {
        Fill,
        Stroke,
        FillStroke,
        Invisible,
        FillClip,
        StrokeClip,
        FillStrokeClip,
        Clip
    }
}
