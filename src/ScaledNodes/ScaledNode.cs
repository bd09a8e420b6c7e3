/*
 * Scaled-kind expression node over a ShadingObject, stored in the object's tag so that each
 * ShadingObject maps to one node.
 */
using ExpressionNodes;
using KeyTypes;

namespace ScaledNodes
{
	internal class ScaledNode : ExpressionNode
	{
		public static ScaledNode Create(ShadingObject a)
		{
			if (a.GetTag() == null)
			{
				a.SetTag(new ScaledNode(a));
			}
			return (ScaledNode)a.GetTag();
		}

		/// <summary>
		/// Builds a new ShadingObject from the key's value and b, then attaches and returns its
		/// node.
		/// </summary>
		public static ScaledNode FromBinding(KeyValue a, double? b)
		{
			ShadingObject source = ShadingObject.FromValue(a.GetValue(), b);
			source.SetTag(ScaledNode.Create(source));
			return (ScaledNode)source.GetTag();
		}

		private ScaledNode(ShadingObject a) : base(a)
		{
		}

		public override NodeKind Kind()
		{
			return NodeKind.Scaled;
		}
	}
}
