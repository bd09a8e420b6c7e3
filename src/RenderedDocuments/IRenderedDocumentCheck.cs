namespace RenderedDocuments
{
	/// <summary>
	/// A check that also looks at the rendered pages; CheckRunner hands it the renderer before the
	/// run.
	/// </summary>
	internal interface IRenderedDocumentCheck
	{
		void SetRenderedDocument(Rendering.IPageRenderer renderer);
	}
}
