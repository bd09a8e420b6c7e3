/*
 * Base for a tree of checks. It holds child checks in a list and subscribes to each child's
 * Updated event, so a change anywhere moves up through OnUpdated to this set's own subscribers.
 * Subclasses supply the counts, id and caption, and Severity and IssueCount are derived from them.
 * The ExecuteChecksAsync overloads give this set to a CheckRunner built from the stored document
 * reader context, so SetContext has to run first for the runner to get one. Disposing the set
 * disposes its children.
 */
using System;
using System.Linq;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Threading;
using Documents;
using DocumentReading;
using PdfAccessibilityChecks;
using CheckSeverity = ErrorLevels.CheckSeverity;
using ICheck = NodeTraversal.ICheck;
using StringLookup = ResourceKeys.StringLookup;

namespace Checks.Core
{
	internal abstract class CheckSet: ICheck, IEnumerable<ICheck>, IDisposable
	{
		private EventHandler updated;
		private readonly List<ICheck> children;
		private IDocumentReader context;

		public abstract int PassedCount
		{
			get;
		}

		public abstract int WarnedCount
		{
			get;
		}

		public abstract int FailedCount
		{
			get;
		}

		public abstract IEnumerable<Exception> Terminations
		{
			get;
		}

		public abstract string Id
		{
			get;
		}

		public abstract string Caption
		{
			get;
		}

		public event EventHandler Updated
		{
			// Lock-free subscribe: the new delegate is published only if the field still holds the
			// value it was built from. Otherwise CompareExchange returns the newer value and the
			// loop retries with it.
			add
			{
				var handler = updated;
				EventHandler assumed;

				do
				{
					assumed = handler;
					var changed = (EventHandler) Delegate.Combine(assumed, value);
					handler = Interlocked.CompareExchange(ref updated, changed, assumed);
				} while(handler != assumed);
			}
			remove
			{
				// Same compare-and-retry loop as add, so a concurrent add or remove is never lost.
				var handler = updated;
				EventHandler assumed;

				do
				{
					assumed = handler;
					var changed = (EventHandler) Delegate.Remove(assumed, value);
					handler = Interlocked.CompareExchange(ref updated, changed, assumed);
				} while(handler != assumed);
			}
		}

		[System.Runtime.CompilerServices.SpecialName]
		public IDocumentReader GetContext()
		{
			return context;
		}

		[System.Runtime.CompilerServices.SpecialName]
		public void SetContext(IDocumentReader value)
		{
			context = value;
		}

		/// <summary>
		/// Precedence runs from any termination (Undetermined) to failures, warnings and then
		/// passes. For example, 0 terminations, 0 failed, 2 warned and 5 passed give Warn, and all
		/// zero gives NotApplicable.
		/// </summary>
		public CheckSeverity Severity => Terminations.Any() ? CheckSeverity.Undetermined :
			FailedCount != 0 ? CheckSeverity.Fault : WarnedCount != 0 ? CheckSeverity.Warn : PassedCount != 0 ?
				CheckSeverity.Pass : CheckSeverity.NotApplicable;

		/// <summary>
		/// Counts terminations as issues too: 2 warned, 1 failed and 1 termination give 4.
		/// </summary>
		public int IssueCount => WarnedCount + FailedCount + Terminations.Count();
		
		public Task ExecuteChecksAsync(string path, CancellationToken token)
		{
			return new CheckRunner(GetContext()).CheckFileAsync(path, this, token);
		}

		public Task ExecuteChecksAsync(Stream stream, CancellationToken token)
		{
			return new CheckRunner(GetContext()).CheckStreamAsync(stream, this, token);
		}

		public Task ExecuteChecksAsync(IDocument document, CancellationToken token)
		{
			return new CheckRunner(GetContext()).CheckDocumentAsync(document, this, token);
		}

		internal void AddResult(ICheck check)
		{
			// A null child is rejected before the list or any subscription is touched.
			if(check == null)
				throw new ArgumentNullException(StringLookup.GetMessage(97264));

			children.Add(check);
			// The child is in the list before the recompute, so the totals a subclass computes in
			// OnUpdated already include it.
			check.Updated += OnUpdated;
			OnUpdated();
		}

		internal void AddCheck(ICheck check) => AddResult(check);

		internal void AddChild(ICheck check) => AddResult(check);

		protected virtual void OnUpdated(object sender = null, EventArgs args = null)
		{
			// The sender is always this set, not the child that changed.
			updated?.Invoke(this, EventArgs.Empty);
		}

		public IEnumerator<ICheck> GetEnumerator()
		{
			return children.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}

		protected virtual void Dispose(bool disposing)
		{
			// Null entries are skipped, although AddResult never stores one.
			if(disposing)
				foreach(var check in children)
					check?.Dispose();
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		protected CheckSet(): base()
		{
			children = new List<ICheck>();
		}
	}
}
