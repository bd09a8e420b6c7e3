/*
 * Attaches one NodeWrapper to a WrappedObject through its tag, so later calls on the same object
 * get that same wrapper back.
 */
using ExpressionNodes;

namespace NodeWrappers
{
	internal class NodeWrapper
	{
		private readonly WrappedObject inner;

		public static NodeWrapper Wrap(WrappedObject a)
		{
			if (a.GetTag() == null)
			{
				a.SetTag(new NodeWrapper(a));
			}
			return (NodeWrapper)a.GetTag();
		}

		/// <summary>
		/// Builds a fresh WrappedObject from the node's bound content before wrapping it.
		/// </summary>
		public static NodeWrapper Create(ExpressionNode a)
		{
			WrappedObject wrapped = WrappedObject.FromContent(a.GetBinding());
			wrapped.SetTag(NodeWrapper.Wrap(wrapped));
			return (NodeWrapper)wrapped.GetTag();
		}

		private NodeWrapper(WrappedObject a)
		{
			this.inner = a;
		}

		public WrappedObject Inner()
		{
			return this.inner;
		}
	}
}
