using System.Collections.Generic;
using System.Linq;
using App.Roles;
using DictionaryTypes;
using ElementTypes;
using KeyModels;
using PageItems;

namespace Checks
{
    /// <summary>
    /// What the content and the structure element being visited are inside: the marked-content
    /// sequences open around the content and the elements open around the element. PdfCheckBase
    /// keeps it up to date as the callbacks arrive; a check names the region it relies on.
    /// </summary>
    internal class InsideTracker
    {
        internal enum Region
        {
            MarkedContent,
            Artifact,
            ArtifactAndLanguage,
            TaggedOrArtifacted,
            ActualTextLanguage,
            TrackArtifacts,
            Text
        }

        private readonly List<PageItem> markedContent = new List<PageItem>();
        private readonly List<StructureElement> elements = new List<StructureElement>();
        private Region region;

        internal InsideTracker()
        {
            MarkedContent = new Flags(this, false);
        }

        /// <summary>
        /// The state of the content being visited.
        /// </summary>
        public Flags MarkedContent { get; }

        /// <summary>
        /// The state of the structure element being visited.
        /// </summary>
        public Flags GetElementState() => new Flags(this, true);

        public Region GetMarkedContentState() => region;

        public void SetMarkedContentState(Region value) => region = value;

        public void Track(Region value) => region = value;

        internal void Enter(PageItem item) => markedContent.Add(item);

        internal void Leave(PageItem item) => markedContent.Remove(item);

        internal void Enter(StructureElement element) => elements.Add(element);

        internal void Leave(StructureElement element) => elements.Remove(element);

        internal void Reset()
        {
            markedContent.Clear();
            elements.Clear();
        }

        private static bool IsArtifact(PageItem item) => RoleName.Role50.Matches(item.Tag);

        private static bool HasLanguage(DictionaryObject dictionary) => !string.IsNullOrEmpty(dictionary?.LookupString(CMapOperator.Lang)?.ASCIIString);

        private static bool HasActualText(DictionaryObject dictionary) => dictionary?.LookupString(CMapOperator.ActualText) != null || dictionary?.LookupString(CMapOperator.E) != null;

        /// <summary>
        /// Answers for the content (the open marked-content sequences, innermost last) or for the
        /// element (the open elements).
        /// </summary>
        internal class Flags
        {
            private readonly InsideTracker tracker;
            private readonly bool element;

            internal Flags(InsideTracker tracker, bool element)
            {
                this.tracker = tracker;
                this.element = element;
            }

            private IEnumerable<DictionaryObject> Dictionaries => element
                ? tracker.elements.Select(e => e.GetDictionary())
                : tracker.markedContent.Select(m => m.Properties);

            /// <summary>
            /// Inside an Artifact marked-content sequence, or an Artifact element.
            /// </summary>
            public bool IsArtifact() => element
                ? tracker.elements.Any(e => RoleName.Role50.Matches(e.GetStructureType()))
                : tracker.markedContent.Any(InsideTracker.IsArtifact);

            /// <summary>
            /// Inside a marked-content sequence that has an MCID, so the structure tree can own it.
            /// </summary>
            public bool IsTaggedContent() => tracker.markedContent.Any(m => m.MCID.HasValue);

            /// <summary>
            /// A language is given by the innermost owner or one around it.
            /// </summary>
            public bool HasLanguage() => Dictionaries.Any(InsideTracker.HasLanguage);

            /// <summary>
            /// The innermost owner of a replacement text (actual text or expansion), or one around
            /// it, gives a language.
            /// </summary>
            public bool ActualTextClaimsLanguage()
            {
                var owners = Dictionaries.ToList();
                var index = owners.FindLastIndex(InsideTracker.HasActualText);
                return index >= 0 && owners.Take(index + 1).Any(InsideTracker.HasLanguage);
            }

            // Other spellings the checks use.
            public bool ContentIsTagged() => IsTaggedContent();
            public bool ContentIsArtifacted() => IsArtifact();
            public bool IsWELRENIX2ArtifactBlock() => IsArtifact();
            public bool HasDefinedLanguageOfText() => HasLanguage();
            public bool IsExcludedContext() => IsArtifact();
        }
    }
}
