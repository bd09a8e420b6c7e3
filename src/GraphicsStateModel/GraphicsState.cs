/*
 * Holds a transform, a color and a pattern resource as a tree node that always reports itself as a
 * leaf. Each value has a plain getter and setter with no checks.
 */
namespace GraphicsStateModel {
    internal class GraphicsState : Hierarchy.TreeNode
    {
        private Geometry.Matrix transform;
        private Colors.Color color;
        private Shadings.PatternResource pattern;

        public Geometry.Matrix Transform() => this.transform;

        public void SetTransform(Geometry.Matrix value) => this.transform = value;

        public Colors.Color Color() => this.color;

        public void SetColor(Colors.Color value) => this.color = value;

        public Shadings.PatternResource Pattern() => this.pattern;

        public void SetPattern(Shadings.PatternResource value) => this.pattern = value;

        /// <summary>
        /// Returns true for every instance, whatever its fields hold.
        /// </summary>
        public override bool IsLeaf() => true;
    }
}
