namespace TagAttributes
{
    /// <summary>
    /// The text entries of a marked-content property list; each is null when the list has none.
    /// </summary>
    internal interface ITagAttributes
    {
        string ActualText { get; }
        string Alt { get; }
        string E { get; }
        string Lang { get; }
        ObjectTypes.PdfObject GetProperties();
    }
}
