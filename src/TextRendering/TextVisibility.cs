namespace TextRendering
{
    /// <summary>
    /// What of a text run shows, by its rendering mode (clipping aside): its fill, its outline
    /// alone, its fill with an outline, or nothing.
    /// </summary>
    internal enum TextVisibility
    {
        Visible,
        Visible_Outline,
        Visible_Invisible,
        Hidden
    }
}
