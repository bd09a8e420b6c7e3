using KeyTypes;

namespace ExpressionNodes
{
	/// <summary>
	/// Node for a FitV destination, cached in the destination's tag so each maps to one node.
	/// </summary>
	internal class GroupNode : ExpressionNode
	{
		public static GroupNode Create(GroupObject a)
		{
			if (a.GetTag() == null)
			{
				a.SetTag(new GroupNode(a));
			}
			return (GroupNode)a.GetTag();
		}

		private GroupNode(GroupObject a) : base(a)
		{
		}

		public override NodeKind Kind()
		{
			return NodeKind.Group;
		}
	}
}
