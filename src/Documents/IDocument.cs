/*
 * A loaded PDF document as the rest of the program reaches it: its underlying page model, its
 * pages, its descriptive text fields and version, its place in the document tree, and saving to a
 * path, to a stream or with no target given, each with or without save options.
 */
using System;

namespace Documents
{
    internal interface IDocument : IDisposable
    {
        event DocumentEvents.PageEventHandler PageChanged;
        /// <summary>
        /// Returns the same model that DocumentModelExtensions.GetModel hands back for this
        /// document.
        /// </summary>
        PageDocument.IDocument GetNativeHandle();
        PageCollections.IPageCollection Pages { get; }
        string GetCustomValue();
        void SetCustomValue(string value);
        string Author { get; }
        string Subject { get; }
        string Keywords { get; }
        string Creator { get; }
        string Producer { get; }
        PdfVersions.PdfVersion Version { get; }
        string GetLanguage();
        string GetIdentifier();
        /// <summary>
        /// The dates are nullable, unlike the text fields, so callers must allow for a document
        /// that gives none.
        /// </summary>
        DateTimeOffset? CreationDate { get; }
        DateTimeOffset? GetModificationDate();
        string Title { get; }
        DocumentTree.TreeNode Parent { get; set; }
        void Save(string path);
        void Save(System.IO.Stream stream);
        void Save();
        void Save(string path, SaveSettings.SaveOptions options);
        void Save(System.IO.Stream stream, SaveSettings.SaveOptions options);
        void Save(SaveSettings.SaveOptions options);
        void Close();
        void PrepareForSave();
    }
}
