using KeyTypes;

namespace ExpressionNodes
{
	/// <summary>
	/// Node for a FitR destination, cached in the destination's tag so each maps to one node.
	/// </summary>
	internal class PathNode : ExpressionNode
	{
		public static PathNode Create(PathObject a)
		{
			if (a.GetTag() == null)
			{
				a.SetTag(new PathNode(a));
			}
			return (PathNode)a.GetTag();
		}

		private PathNode(PathObject a) : base(a)
		{
		}

		public override NodeKind Kind()
		{
			return NodeKind.Path;
		}
	}
}
