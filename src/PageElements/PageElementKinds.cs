namespace PageElements
{
    /// <summary>
    /// The kinds of kid a structure element holds: a structure element, a marked-content
    /// reference, or an artifact (a structure element of type Artifact).
    /// </summary>
    internal static class PageElementKinds
    {
        public static bool IsStruct(this IPageElement element) => element is ElementTypes.StructureElement;

        public static bool IsMC(this IPageElement element) => element is RefModels.ContentItemReference;

        public static bool IsArtifact(this IPageElement element) => (element as ElementTypes.StructureElement)?.GetStructureType() == "Artifact";
    }
}
