using System;
using System.Collections;
using System.Collections.Generic;
using Microsoft.Extensions.Caching.Memory;

namespace AnnotationKinds
{
	/// <summary>
	/// Implicit values follow declaration order, so new kinds belong at the end to keep existing
	/// values stable.
	/// </summary>
	internal enum AnnotationType
	{
		Text,
		Link,
		FreeText,
		Line,
		Square,
		Circle,
		Polygon,
		PolyLine,
		Highlight,
		Underline,
		Squiggly,
		StrikeOut,
		Stamp,
		Caret,
		Ink,
		Popup,
		FileAttachment,
		Sound,
		Movie,
		Widget,
		Screen,
		PrinterMark,
		TrapNet,
		Watermark,
		ThreeD,
		Redact
	}
}

namespace ObjectEvents
{
	internal delegate void ObjectCallback(ObjectTypes.PdfObject obj);
}
namespace TextSources
{
	internal interface ITextSource
	{
		System.Collections.Generic.IEnumerable<string> ReadLines();
	}
}
namespace ResourceOwners
{
	internal interface IResourceHolder
	{
		ResourceModels.ResourceDictionary Resources { get; set; }
	}
}
namespace PageEvents
{
	internal delegate void PageEventHandler(PageSource.PageCollection sender, PageModel.Page2 page);
}
namespace ObjectReferences
{
	internal interface IObjectReference
	{
		int GetObjectNumber();

		ObjectKinds.ElementCollection GetObject();

		/// <summary>
		/// Nullable, so an object with no StructParents entry can be told apart from one whose
		/// entry is zero.
		/// </summary>
		int? StructParents { get; set; }

		ContentNodes.IContentNode GetObjectAt(int index);

		ContentNodes.IContentNode GetObjectByRef(RefModels.ContentItemReference reference);

		void SetGeneration(int generation);

		void SetStructParents(int? value);
	}
}
namespace StructureTrees
{
	internal interface IStructureTree : PageTreeNodes.IPageNode, IDisposable
	{
		RoleMapping.RoleEntry RoleMap { get; set; }

		ClassMapping.ClassEntry ClassMap { get; set; }

		ParentTreeModel.ComponentBase ParentTree { get; set; }

		/// <summary>
		/// Nullable, so an absent next key is not read as zero.
		/// </summary>
		int? ParentTreeNextKey { get; set; }

		IdTreeModel.IdTreeNode IDTree { get; set; }

		RootTypes.RootNode GetRoot();

		ElementTypes.StructureElement GetElement(KeyTypes.KeyValue key, int index);

		/// <summary>
		/// The element is placed at index within the children of the element at parentIndex.
		/// </summary>
		void InsertChild(int parentIndex, int index, ElementTypes.StructureElement element);

		void RemoveChild(int parentIndex, int index);

		int IndexOf(ObjectTypes.PdfObject obj);

		bool Contains(int key);

		ElementTypes.StructureElement FromBytes(byte[] data);

		void Clear();
	}
}
namespace LengthLimits
{
	/// <summary>
	/// A form field whose MaxLen can be both read and replaced.
	/// </summary>
	internal interface IBoundedLength : App.Fields.IFormField
	{
		LengthTypes.LengthValue MaxLen { get; set; }
	}
}
namespace Geometry2
{
	/// <summary>
	/// Two 16-bit coordinates, so each axis holds only whole values from 0 to 65535; negative or
	/// fractional positions cannot be stored.
	/// </summary>
	internal struct Point2
	{
		public ushort X;

		public ushort Y;
	}
}
namespace DictionaryEvents
{
	internal delegate void DictionaryCallback(DictionaryTypes.DictionaryObject dictionary, KeyModels.CMapOperator key);
}
