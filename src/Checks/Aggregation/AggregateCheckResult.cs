/*
 * Keeps cached pass, warn and fail totals and the combined terminations of its child checks, and
 * recomputes them each time a child reports an update before raising its own Updated event. The
 * totals come from summing every child's counts, and the terminations are joined in child order.
 * UAIndex is not cached: each read passes the whole set to the score calculator.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Checks.Core;
using ContrastScoring;
using ICheck = NodeTraversal.ICheck;
using IChildNodeSequence = ChildTraversal.IChildNodeSequence;

namespace Checks.Aggregation
{
	internal abstract class AggregateCheckResult: CheckSet, IChildNodeSequence, ICheck, IEnumerable<ICheck>, IEnumerable, IDisposable
	{
		private int passed;
		private int warned;
		private int failed;
		private IEnumerable<Exception> terminations;

		public override int PassedCount => passed;
		public override int WarnedCount => warned;
		public override int FailedCount => failed;
		public override IEnumerable<Exception> Terminations => terminations;

		public double UAIndex => ScoreCalculator.Score(this);

		protected override void OnUpdated(object sender = null, EventArgs args = null)
		{
			var total = GetTotals();

			passed = total.Passed;
			warned = total.Warned;
			failed = total.Failed;

			// Aggregate reads each child's Terminations now, but the Concat chain is deferred, so
			// the joined sequences are only walked when Terminations is enumerated.
			terminations = this.Select(node => node.Terminations).Aggregate(
			    Enumerable.Empty<Exception>(),
			    (current, next) => current.Concat(next)
			);

			// The base event fires only after the fields are updated, so subscribers and parent
			// sets read the new totals.
			base.OnUpdated(sender, args);
		}

		private (int Passed, int Warned, int Failed) GetTotals()
		{
			int passed = 0, warn = 0, fail = 0;

			// ToArray takes a snapshot of the children, so the sum runs over a copy rather than
			// the live list.
			foreach(var node in this.ToArray())
			{
				passed += node.PassedCount;
				warn += node.WarnedCount;
				fail += node.FailedCount;
			}

			return (passed, warn, fail);
		}

		protected AggregateCheckResult(): base()
		{
			// Starting with an empty sequence lets Terminations, Severity and IssueCount work
			// before any child is added.
			terminations = Enumerable.Empty<Exception>();
		}
	}
}
