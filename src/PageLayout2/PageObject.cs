using System;
using PdfPages;
using AnnotationCollections;
using Boxes;
using ContentStreams;
using AnnotationLists;

using ParentTracking;

namespace PageLayout2
{
    /**
     * 
     * Interface that defines the basic methods that
     * need to be implemented by a class representing
     * an element in a PDF document.
     *
     */

    interface PageObject : IParentTracked, ResourceOwners.IResourceHolder
    {
        /// <summary>
        /// Describes one page: its content, its five boxes, its resources, its annotations and its
        /// rotation.
        /// </summary>
        PdfPage GetPageDictionary();
        PageContentStream Content { get; set; }
        PaddingBox MediaBox { get; set; }
        PaddingBox CropBox { get; set; }
        PaddingBox BleedBox { get; set; }
        PaddingBox TrimBox { get; set; }
        PaddingBox ArtBox { get; set; }

        AnnotationCollection GetResources();
        void SetResources(AnnotationCollection p0);
        /// <summary>
        /// Nullable, so null can stand for a page that has no rotation of its own.
        /// </summary>
        int? Rotate { get; set; }
        /// <summary>
        /// Read-only, so the position of the page cannot be changed through this interface.
        /// </summary>
        int Index { get; }
        AnnotationList GetAnnotations();
        void SetAnnotations(AnnotationList p0);
        PageDocument.IDocument Document { get; set; }
        void Validate();
    }
}
