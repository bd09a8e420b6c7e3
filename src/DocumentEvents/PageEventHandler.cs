namespace DocumentEvents
{
    /// <summary>
    /// Raised by a document with the page that was added or removed.
    /// </summary>
    internal delegate void PageEventHandler(object sender, PageModel.Page2 page);
}
