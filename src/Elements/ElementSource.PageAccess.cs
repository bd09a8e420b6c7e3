/*
 * Answers IPageProperties for a drawn element: each HasX tests one element kind and the matching
 * GetX casts the element to that kind's class, so call a GetX only after its HasX returned true.
 */
using PageAccess;

namespace Elements
{
    /// <summary>
    /// A drawn element asked for its kind: form, text, path, PostScript, image or shading.
    /// </summary>
    internal abstract partial class ElementSource : IPageProperties
    {
        public bool HasResources() => IsForm();
        public bool HasAnnotations() => IsText();
        public bool HasContents() => IsPath();
        public bool HasGroup() => IsPostScript();
        public bool HasThumbnail() => IsImage();
        public bool HasUserUnit() => IsShading();

        /// <summary>
        /// Implemented explicitly because ElementChild already has a public GetResources that
        /// returns a container's children.
        /// </summary>
        FormElements.WatermarkPainter IPageProperties.GetResources() => GetFormXObject();
        public TextElements.ColoredElement GetAnnotations() => GetText();
        public PathElements.PathElement GetContents() => GetPath();
        public PostScriptElements.PostScriptElement GetGroup() => GetPostScript();
        public ImageElements.ImageElement GetThumbnail() => GetImage();
        public ShadingElements.ShadingElement GetUserUnit() => GetShading();
    }
}
