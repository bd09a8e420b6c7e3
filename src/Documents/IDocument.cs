using System;
using iXofQvpCXu3Ta6OBlCa = DocumentEvents;
using BE6nIu6gxcXmKv9Lbhl = PdfVersions;
using JvmFITpZLI93vrPo6b1 = DocumentTree;
using oPRM2SsreCdIsoeErfO = SaveSettings;

namespace Documents
{
    internal interface IDocument : IDisposable
    {
        event iXofQvpCXu3Ta6OBlCa.PageEventHandler PageChanged;
        PageDocument.IDocument GetNativeHandle();
        PageCollections.IPageCollection Pages { get; }
        string GetCustomValue();
        void SetCustomValue(string value);
        string Author { get; }
        string Subject { get; }
        string Keywords { get; }
        string Creator { get; }
        string Producer { get; }
        BE6nIu6gxcXmKv9Lbhl.PdfVersion Version { get; }
        string GetLanguage();
        string GetIdentifier();
        /// <summary>
        /// Both dates are nullable, because a document need not carry either date. Check HasValue
        /// before using them.
        /// </summary>
        DateTimeOffset? CreationDate { get; }
        DateTimeOffset? GetModificationDate();
        string Title { get; }
        JvmFITpZLI93vrPo6b1.TreeNode Parent { get; set; }
        void Save(string path);
        void Save(System.IO.Stream stream);
        /// <summary>
        /// Parameterless Save overloads name no target path or stream.
        /// </summary>
        void Save();
        void Save(string path, oPRM2SsreCdIsoeErfO.SaveOptions options);
        void Save(System.IO.Stream stream, oPRM2SsreCdIsoeErfO.SaveOptions options);
        void Save(oPRM2SsreCdIsoeErfO.SaveOptions options);
        void Close();
        /// <summary>
        /// Kept separate from the Save overloads.
        /// </summary>
        void PrepareForSave();
    }
}
