/*
 * Describes the kids of a structure-tree node as an ordered, enumerable list of page elements:
 * lookup by position, by element and by marked-content id, edits by insert and removal, and an
 * event raised on change; KidList reads K on first use and writes K again after each edit.
 */
using System;
using System.Collections.Generic;

namespace StructureTree
{
    internal interface IStructElementList : IEnumerable<PageElements.IPageElement>
    {
        event KidsEvents.KidsHandler ChildrenChanged;
        PageTreeNodes.IPageNode Parent { get; }
        int Count { get; }
        bool IsChildrenChangedRegistered(Delegate handler);
        PageElements.IPageElement this[int index] { get; }
        int IndexOf(PageElements.IPageElement element);
        int IndexOf(PageElements.IPageElement element, int startIndex);
        bool Contains(PageElements.IPageElement element);
        void Add(PageElements.IPageElement element);
        PageElements.IPageElement GetKidByMCID(int mcid);
        void Insert(int index, PageElements.IPageElement element);
        void RemoveKidAt(int index);
        void RemoveKid(PageElements.IPageElement element);
        void DeleteKids();
        /// <summary>
        /// Unlike GetKidByMCID, which matches the id alone, this needs both the id and the page key
        /// to match.
        /// </summary>
        RefModels.ContentItemReference GetMCID(KeyTypes.KeyValue key, int mcid);
        bool HasMarkedContentReferences();
        KidsTraversal.DepthFirstEnumerator GetDepthFirstPreOrderEnumerator();
    }
}
