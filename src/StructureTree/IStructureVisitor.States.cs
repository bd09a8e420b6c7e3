namespace StructureTree
{
    partial interface IStructureVisitor
    {
        /// <summary>
        /// What the walk keeps track of in the marked content it passes through; a check sets the
        /// parts it reads.
        /// </summary>
        [System.Flags]
        internal enum ContentState
        {
            None = 0,
            Artifact = 1,
            Language = 2,
            ArtifactAndLanguage = Artifact | Language,
            ActualTextLanguage = 4,
            TaggedOrArtifacted = 8,
            TrackArtifacts = 16 | Artifact,
            MarkedContent = 32,
            Text = 64,
        }
    }
}
