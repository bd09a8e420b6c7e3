/*
 * Variable-kind expression node cached in its VariableObject's tag; Create reuses that node, and
 * FromBinding first makes a new object from a key value.
 */
using ExpressionNodes;
using KeyTypes;

namespace VariableNodes
{
	internal class VariableNode : ExpressionNode
	{
		public static VariableNode Create(VariableObject a)
		{
			// A null tag marks an object that has no node yet, and only then is a node made.
			if (a.GetTag() == null)
			{
				a.SetTag(new VariableNode(a));
			}
			return (VariableNode)a.GetTag();
		}

		public static VariableNode FromBinding(KeyValue a)
		{
			VariableObject source = VariableObject.FromValue(a.GetValue());
			source.SetTag(VariableNode.Create(source));
			return (VariableNode)source.GetTag();
		}

		private VariableNode(VariableObject a) : base(a)
		{
		}

		public override NodeKind Kind()
		{
			return NodeKind.Variable;
		}
	}
}
