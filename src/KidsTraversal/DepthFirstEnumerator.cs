/*
 * Walks the kids list with a stack of enumerators, one for each open level: the root list's
 * enumerator sits at the bottom, and each deeper structure element's is pushed on top. MoveNext
 * steps into the last returned structure element before advancing, and pops each level once it
 * runs out.
 */
using System.Collections;
using System.Collections.Generic;
using PageElements;

namespace KidsTraversal
{
	/// <summary>
	/// Walks a kids list depth first in pre-order: each kid, then the kids of a structure element
	/// before its next sibling.
	/// </summary>
	internal class DepthFirstEnumerator : IEnumerator<IPageElement>
	{
		private readonly StructureTree.IStructElementList root;

		private readonly Stack<IEnumerator<IPageElement>> pending = new Stack<IEnumerator<IPageElement>>();

		private IPageElement current;

		public DepthFirstEnumerator(StructureTree.IStructElementList root)
		{
			this.root = root;
			Reset();
		}

		public IPageElement Current => current;

		object IEnumerator.Current => current;

		public bool MoveNext()
		{
			// Pushing the kids here, after the caller has already seen current, makes the walk
			// pre-order: a parent is returned before any of its kids.
			if (current is ElementTypes.StructureElement element)
			{
				pending.Push(element.Kids.GetEnumerator());
			}
			while (pending.Count > 0)
			{
				if (pending.Peek().MoveNext())
				{
					current = pending.Peek().Current;
					return true;
				}
				pending.Pop().Dispose();
			}
			current = null;
			return false;
		}

		public void Reset()
		{
			Dispose();
			current = null;
			// The constructor calls Reset, so the root enumerator is always on the stack before
			// the first MoveNext.
			pending.Push(root.GetEnumerator());
		}

		public void Dispose()
		{
			while (pending.Count > 0)
			{
				pending.Pop().Dispose();
			}
		}
	}
}
