/*
 * Offset-kind expression node kept in its OffsetObject's tag, so repeated Create calls on one
 * object return the same node.
 */
using ExpressionNodes;
using KeyTypes;

namespace OffsetNodes
{
	internal class OffsetNode : ExpressionNode
	{
		public static OffsetNode Create(OffsetObject a)
		{
			if (a.GetTag() == null)
			{
				a.SetTag(new OffsetNode(a));
			}
			return (OffsetNode)a.GetTag();
		}

		/// <summary>
		/// The optional b is passed unchanged to OffsetObject.FromValue, and the new object then
		/// gets its node through Create.
		/// </summary>
		public static OffsetNode FromBinding(KeyValue a, double? b)
		{
			OffsetObject source = OffsetObject.FromValue(a.GetValue(), b);
			source.SetTag(OffsetNode.Create(source));
			return (OffsetNode)source.GetTag();
		}

		private OffsetNode(OffsetObject a) : base(a)
		{
		}

		public override NodeKind Kind()
		{
			return NodeKind.Offset;
		}
	}
}
