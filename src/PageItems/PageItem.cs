using DictionaryTypes;
using KeyModels;
using ObjectKinds;
using RenderContexts;

namespace PageItems
{
    /// <summary>
    /// A marked-content sequence (BMC or BDC to EMC): its tag, its property list and the elements
    /// drawn inside it. The MCID comes from the property list.
    /// </summary>
    internal partial class PageItem : ElementCollection
    {
        public PageItem(RenderContext context, string tag) : this(context, tag, null)
        {
        }

        public PageItem(RenderContext context, string tag, DictionaryObject properties) : base(context)
        {
            Tag = tag;
            Properties = properties;
        }

        public string Tag { get; set; }

        public DictionaryObject Properties { get; }

        public int? MCID => Properties?.GetInteger(CMapOperator.MCID)?.ToInt32();

        public override bool IsMarkedContent() => true;

        public override bool IsArtifact() => Tag == "Artifact";
    }
}
