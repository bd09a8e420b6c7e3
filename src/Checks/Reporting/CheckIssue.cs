/*
 * Immutable record of one finding: its severity, caption, an optional code, region, related object
 * and exception, exposed through IErrorInfo. Each constructor fills only some of these fields, and
 * the others keep their default values. A code of -1 is set by every constructor that takes no
 * code argument.
 */
using System;
using CheckSeverity = ErrorLevels.CheckSeverity;
using IErrorInfo = ErrorReporting.IErrorInfo;
using Rectangle2 = ErrorKinds.Rectangle2;

namespace Checks.Reporting
{
	internal class CheckIssue: IErrorInfo
	{
		private readonly object obj;
		private readonly CheckSeverity sever;
		private readonly Rectangle2 region;
		private readonly int code;
		private readonly string customCaption;
		private readonly Exception ex;

		internal CheckIssue(CheckSeverity severity, string caption)
		{
			sever = severity;
			customCaption = caption;
			// -1 stands for no code here. Constructors that take a code store whatever value they
			// are given, including -1.
			code = -1;
		}

		internal CheckIssue(CheckSeverity severity, string caption, object obj)
		{
			sever = severity;
			customCaption = caption;
			code = -1;
			this.obj = obj;
		}

		internal CheckIssue(CheckSeverity severity, string caption, int code)
		{
			sever = severity;
			customCaption = caption;
			this.code = code;
		}

		internal CheckIssue(CheckSeverity severity, string caption, int code, object obj)
		{
			sever = severity;
			customCaption = caption;
			this.code = code;
			this.obj = obj;
		}

		/// <summary>
		/// The region is only set by the constructors that take one. Elsewhere it keeps the default
		/// value of Rectangle2.
		/// </summary>
		internal CheckIssue(CheckSeverity severity, string caption, int code, Rectangle2 region)
		{
			sever = severity;
			customCaption = caption;
			this.code = code;
			this.region = region;
		}

		internal CheckIssue(CheckSeverity severity, string caption, int code, Rectangle2 region, object obj)
		{
			sever = severity;
			customCaption = caption;
			this.code = code;
			this.region = region;
			this.obj = obj;
		}
		
		/// <summary>
		/// Used when a check throws: the exception is kept, and code, region and object are left
		/// unset.
		/// </summary>
		internal CheckIssue(CheckSeverity severity, string caption, Exception exception)
		{
			sever = severity;
			customCaption = caption;
			code = -1;
			ex = exception;
		}
		
		internal CheckIssue(
			CheckSeverity severity, string caption, Exception exception, int code, Rectangle2 region, object obj
		)
		{
			sever = severity;
			customCaption = caption;
			this.code = code;
			ex = exception;
			this.region = region;
			this.obj = obj;
		}

		public object Obj => obj;
		
		public CheckSeverity Severity => sever;
		
		[System.Runtime.CompilerServices.SpecialName]
		public Rectangle2 GetRegion() => region;

		/// <summary>
		/// Returns the same stored region as GetRegion.
		/// </summary>
		public Rectangle2 GetRectangle() => region;
		
		[System.Runtime.CompilerServices.SpecialName]
		public int GetCode() => code;
		
		public string Caption => customCaption;
		
		[System.Runtime.CompilerServices.SpecialName]
		public Exception GetException() => ex;
	}
}
