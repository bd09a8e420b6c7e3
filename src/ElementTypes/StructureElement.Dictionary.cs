namespace ElementTypes
{
	internal partial class StructureElement : System.IDisposable
	{
		/// <summary>
		/// An element holds nothing to release; checks that look one up dispose of it when done.
		/// </summary>
		public void Dispose()
		{
		}

		/// <summary>
		/// The dictionary the element stands on, as the corrupt-elements check reads it (Type, S, P).
		/// </summary>
		public RootTypes.RootNode GetRoot() => new RootTypes.RootNode(dictionary);

		/// <summary>
		/// Sets the parent of an element read from the file without writing P.
		/// </summary>
		internal void AttachParent(PageTreeNodes.IPageNode owner) => parent = owner;
	}
}
