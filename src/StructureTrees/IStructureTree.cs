/*
 * Describes the structure tree root as a disposable page-tree node: it carries the role map, class
 * map, parent tree with its next key and the ID tree, and inserts or removes kids under a parent
 * given by index.
 */
using System;

namespace StructureTrees
{
	internal interface IStructureTree : PageTreeNodes.IPageNode, IDisposable
	{
		RoleMapping.RoleEntry RoleMap { get; set; }

		ClassMapping.ClassEntry ClassMap { get; set; }

		ParentTreeModel.ComponentBase ParentTree { get; set; }

		int? ParentTreeNextKey { get; set; }

		IdTreeModel.IdTreeNode IDTree { get; set; }

		RootTypes.RootNode GetRoot();

		ElementTypes.StructureElement GetElement(KeyTypes.KeyValue key, int index);

		void InsertChild(int parentIndex, int index, ElementTypes.StructureElement element);

		void RemoveChild(int parentIndex, int index);

		int IndexOf(ObjectTypes.PdfObject obj);

		bool Contains(int key);

		ElementTypes.StructureElement FromBytes(byte[] data);

		void Clear();
	}
}
