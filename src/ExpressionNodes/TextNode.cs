using KeyTypes;

namespace ExpressionNodes
{
	/// <summary>
	/// Node for a XYZ destination, cached in the destination's tag so each maps to one node.
	/// </summary>
	internal class TextNode : ExpressionNode
	{
		public static TextNode Create(PositionedText a)
		{
			if (a.GetTag() == null)
			{
				a.SetTag(new TextNode(a));
			}
			return (TextNode)a.GetTag();
		}

		private TextNode(PositionedText a) : base(a)
		{
		}

		public override NodeKind Kind()
		{
			return NodeKind.Text;
		}
	}
}
