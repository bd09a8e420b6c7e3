/*
 * Number-kind expression node, cached in its NumberObject's tag so that each object yields a
 * single node.
 */
using ExpressionNodes;
using KeyTypes;

namespace NumberNodes
{
	internal class NumberNode : ExpressionNode
	{
		public static NumberNode Create(NumberObject a)
		{
			if (a.GetTag() == null)
			{
				a.SetTag(new NumberNode(a));
			}
			return (NumberNode)a.GetTag();
		}

		/// <summary>
		/// Create already stores the node in the new object's tag, so the tag read back afterwards
		/// is that node.
		/// </summary>
		public static NumberNode FromBinding(KeyValue a)
		{
			NumberObject source = NumberObject.FromValue(a.GetValue());
			source.SetTag(NumberNode.Create(source));
			return (NumberNode)source.GetTag();
		}

		private NumberNode(NumberObject a) : base(a)
		{
		}

		public override NodeKind Kind()
		{
			return NodeKind.Number;
		}
	}
}
