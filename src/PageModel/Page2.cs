using System;
using ErrorKinds;
using KeyTypes;

namespace PageModel
{
	/// <summary>
	/// A page of the document wrapper: the native page with its content as the content layer
	/// reads it.
	/// </summary>
	internal class Page2 : PageNodes.IPageNode
	{
		private readonly KeyValue page;

		public Page2(KeyValue page)
		{
			this.page = page;
		}

		public KeyValue GetPageReference() => page;

		public int Index => page.Index;

		public DocumentTree.TreeNode Parent { get; set; }

		public Rectangle2 MediaBox
		{
			get { return page.MediaBox; }
			set { page.MediaBox = value; }
		}

		public Rectangle2 CropBox
		{
			get { return page.CropBox; }
			set { page.CropBox = value; }
		}

		public Rectangle2 BleedBox
		{
			get { return page.BleedBox; }
			set { page.BleedBox = value; }
		}

		public Rectangle2 TrimBox
		{
			get { return page.TrimBox; }
			set { page.TrimBox = value; }
		}

		public Rectangle2 ArtBox
		{
			get { return page.ArtBox; }
			set { page.ArtBox = value; }
		}

		public int Rotate
		{
			get { return page.Rotate; }
			set { page.Rotate = value; }
		}

		public int? StructParents
		{
			get { return page.StructParents; }
			set { page.StructParents = value; }
		}

		/// <summary>
		/// The page's content, read once and kept by the page until Invalidate.
		/// </summary>
		public RenderContexts.RenderContext GetKeyObject() => page.GetKeyObject();

		ObjectReferences.IObjectReference PageNodes.IPageNode.GetKeyObject() => GetKeyObject();

		public RenderContexts.RenderContext GetTransform() => GetKeyObject();

		public RenderContexts.RenderContext GetReference() => GetKeyObject();

		/// <summary>
		/// Drops the content read, so the next use reads it again.
		/// </summary>
		public void Invalidate()
		{
			page.Invalidate();
		}

		public void Dispose()
		{
			Invalidate();
		}
	}
}
