/*
 * One reported issue: its object, severity, area, code, caption and any exception.
 */
using System;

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
