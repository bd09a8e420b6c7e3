using System;
using System.Collections;
using System.Collections.Generic;
using Microsoft.Extensions.Caching.Memory;

namespace ObjectEvents
{
	internal delegate void ObjectCallback(ObjectTypes.PdfObject obj);
}
namespace ChildTraversal
{
	/// <summary>
	/// A sequence of checks that is itself a check, so nested sequences can be walked the same way
	/// as single checks. It is IDisposable, so dispose it once enumeration ends.
	/// </summary>
	internal interface IChildNodeSequence : NodeTraversal.ICheck, IDisposable, IEnumerable<NodeTraversal.ICheck>, IEnumerable
	{
		double UAIndex { get; }
	}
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

namespace ErrorReporting
{
	internal interface IErrorInfo
	{
		object Obj { get; }

		ErrorLevels.CheckSeverity Severity { get; }

		ErrorKinds.Rectangle2 GetRectangle();

		int GetCode();

		string Caption { get; }

		Exception GetException();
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
