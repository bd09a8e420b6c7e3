/*
 * Declares the document's page list: indexable, enumerable page nodes, with Add and Remove raising
 * PageChanged in PageCollection.
 */
using System;
using System.Collections.Generic;

namespace PageCollections
{
    internal interface IPageCollection : IEnumerable<PageNodes.IPageNode>, IDisposable
    {
        event PageEvents.PageEventHandler PageChanged;
        int Count { get; }
        void Add(PageModel.Page2 page);
        void Remove(PageModel.Page2 page);
        PageNodes.IPageNode this[int index] { get; }
    }
}
