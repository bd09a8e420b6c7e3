using System;
using System.Collections.Generic;

namespace NodeTraversal
{
	/// <summary>
	/// A node of the check tree: a single check or a set of them. Its counts sum what it and the
	/// checks below it found; Updated is raised whenever they change.
	/// </summary>
	internal interface ICheck : IEnumerable<ICheck>, IDisposable
	{
		string Id { get; }

		string Caption { get; }

		int PassedCount { get; }

		int WarnedCount { get; }

		int FailedCount { get; }

		IEnumerable<Exception> Terminations { get; }

		ErrorLevels.CheckSeverity Severity { get; }

		int IssueCount { get; }

		event EventHandler Updated;
	}
}
