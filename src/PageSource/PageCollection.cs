using System;
using System.Collections;
using System.Collections.Generic;
using KeyTypes;
using PageModel;

namespace PageSource
{
	/// <summary>
	/// The pages of the document wrapper, over the native document's pages; adding or removing a
	/// page raises PageChanged with it.
	/// </summary>
	internal class PageCollection : DocumentTree.TreeNode, PageCollections.IPageCollection
	{
		private readonly IList<KeyValue> pages;

		private readonly Dictionary<KeyValue, Page2> wrappers = new Dictionary<KeyValue, Page2>();

		public event PageEvents.PageEventHandler PageChanged;

		public PageCollection(IList<KeyValue> pages)
		{
			this.pages = pages;
		}

		public int Count => pages.Count;

		/// <summary>
		/// One wrapper per page, so a page keeps the content it read.
		/// </summary>
		public Page2 this[int index]
		{
			get
			{
				KeyValue page = pages[index];
				Page2 wrapper;
				if (!wrappers.TryGetValue(page, out wrapper))
				{
					wrapper = new Page2(page) { Parent = this };
					wrappers[page] = wrapper;
				}
				return wrapper;
			}
		}

		public Page2 GetPage(int index) => this[index];

		PageNodes.IPageNode PageCollections.IPageCollection.this[int index] => this[index];

		public void Add(Page2 page)
		{
			pages.Add(page.GetPageReference());
			wrappers[page.GetPageReference()] = page;
			page.Parent = this;
			PageChanged?.Invoke(this, page);
		}

		public void Remove(Page2 page)
		{
			if (pages.Remove(page.GetPageReference()))
			{
				wrappers.Remove(page.GetPageReference());
				page.Parent = null;
				PageChanged?.Invoke(this, page);
			}
		}

		public IEnumerator<PageNodes.IPageNode> GetEnumerator()
		{
			for (int i = 0; i < pages.Count; i++)
			{
				yield return this[i];
			}
		}

		IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

		/// <summary>
		/// Each page whose content was read and changed writes it back before the document is
		/// saved.
		/// </summary>
		public override void PrepareForSave()
		{
			foreach (Page2 page in wrappers.Values)
			{
				page.GetPageReference().WriteContent();
			}
			base.PrepareForSave();
		}

		public void Dispose()
		{
			foreach (Page2 page in wrappers.Values)
			{
				page.Dispose();
			}
			wrappers.Clear();
		}
	}
}
