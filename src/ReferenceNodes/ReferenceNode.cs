/*
 * Reference-kind expression node built over an ImageObject and cached in that object's tag, giving
 * one node per object.
 */
using ExpressionNodes;
using KeyTypes;

namespace ReferenceNodes
{
	internal class ReferenceNode : ExpressionNode
	{
		/// <summary>
		/// If the tag already holds something other than a ReferenceNode, the cast throws
		/// InvalidCastException.
		/// </summary>
		public static ReferenceNode Create(ImageObject a)
		{
			if (a.GetTag() == null)
			{
				a.SetTag(new ReferenceNode(a));
			}
			return (ReferenceNode)a.GetTag();
		}

		public static ReferenceNode FromBinding(KeyValue a, double? b)
		{
			ImageObject source = ImageObject.FromValue(a.GetValue(), b);
			source.SetTag(ReferenceNode.Create(source));
			return (ReferenceNode)source.GetTag();
		}

		private ReferenceNode(ImageObject a) : base(a)
		{
		}

		public override NodeKind Kind()
		{
			return NodeKind.Reference;
		}
	}
}
