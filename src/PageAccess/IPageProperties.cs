namespace PageAccess
{
    /// <summary>
    /// Each Has member can be checked before calling its matching Get member.
    /// </summary>
    interface IPageProperties
    {
        bool HasResources();
        bool HasAnnotations();
        bool HasContents();
        bool HasGroup();
        bool HasThumbnail();
        bool HasUserUnit();
        bool HasBoxes();

        Watermarks.WatermarkPainter GetResources();
        ColoredElements.ColoredElement GetAnnotations();
        Annotations.AnnotationElement GetContents();
        PostScript.PostScriptInfo GetGroup();
        FormFields.FormFieldElement GetThumbnail();
        Shadings.ShadingInfo GetUserUnit();
        Matrices.Matrix GetParent();
        /// <summary>
        /// SetParent and RemoveParent both take a parent, so one page can have parents added and
        /// removed.
        /// </summary>
        void SetParent(Matrices.Matrix p0);
        ItemReferences.ItemReference GetBoxes();
        Rotations.PageRotation GetRotation();
        ResourceCaching.ResourceCache GetCropBox();
        void SetCropBox(ResourceCaching.ResourceCache p0);

        void RemoveParent(Matrices.Matrix p0);
    }
}
