namespace GraphicsStateModel {
    /// <summary>
    /// Leaf node holding a transform, a color and a pattern; all three start null until set.
    /// </summary>
    internal class GraphicsState : Hierarchy.TreeNode
    {
        private HNVsyEGlmGFxwwJdWjN.vlCEFJG9bOejqiAMVR4 transform;
        private bDou3BPEfN7sq61Z2un.y8vgkMPLQG13nThbV0W color;
        private JBeNIcPaSaQIoghoHnD.f7ppTZPALPVgd6GW5Zf pattern;

        public HNVsyEGlmGFxwwJdWjN.vlCEFJG9bOejqiAMVR4 Transform() => this.transform;

        public void SetTransform(HNVsyEGlmGFxwwJdWjN.vlCEFJG9bOejqiAMVR4 value) => this.transform = value;

        public bDou3BPEfN7sq61Z2un.y8vgkMPLQG13nThbV0W Color() => this.color;

        public void SetColor(bDou3BPEfN7sq61Z2un.y8vgkMPLQG13nThbV0W value) => this.color = value;

        public JBeNIcPaSaQIoghoHnD.f7ppTZPALPVgd6GW5Zf Pattern() => this.pattern;

        public void SetPattern(JBeNIcPaSaQIoghoHnD.f7ppTZPALPVgd6GW5Zf value) => this.pattern = value;

        public override bool IsLeaf() => true;
    }
}
