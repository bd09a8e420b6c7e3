/*
 * Builds top-level check sets: fixed default, profile, context and HTTP sets, or a named aggregate
 * of given sets. Complete walks a set recursively and gives it and every descendant the same
 * document reader context. CreateWithChecks takes the context from the first input set that has
 * one and pushes it down the whole combined tree.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using Checks.Aggregation;
using Checks.Core;
using ContextChecks;
using DefaultChecks;
using DocumentReading;
using HttpChecks;
using PdfUaProfiles;
using ICheck = NodeTraversal.ICheck;
using IChildNodeSequence = ChildTraversal.IChildNodeSequence;
using StringLookup = ResourceKeys.StringLookup;

namespace Checks.Factories
{
	internal static class CheckSetFactory
	{
		private static void Complete(CheckSet checkSet, IDocumentReader context)
		{
			checkSet.SetContext(context);

			var e = checkSet.GetEnumerator();

			try
			{
				// Each child is cast to CheckSet, so a child of another ICheck type throws
				// InvalidCastException here. Recursion depth follows the depth of the tree.
				while(e.MoveNext())
					Complete((CheckSet) e.Current, context);
			}
			finally
			{
				e?.Dispose();
			}
		}

		public static IChildNodeSequence CreateEmpty()
		{
			return new PdfUaProfile();
		}

		public static IChildNodeSequence CreateWithContext(IDocumentReader context)
		{
			var checks = new ContextCheckSet();
			Complete(checks, context);
			return checks;
		}

		public static IChildNodeSequence CreateDefault()
		{
			return new DefaultCheckSet();
		}

		public static IChildNodeSequence CreateFromHttpClient(HttpClient client)
		{
			return new HttpCheckSet(client);
		}

		public static IChildNodeSequence CreateWithChecks(string checksetName, params IChildNodeSequence[] checkSets)
		{
			var context = default(IDocumentReader);
			var checks = new NamedCheckSet(checksetName);

			// A null array returns an empty named set with no context.
			if(checkSets == null)
				return checks;

			foreach(var checkSet in checkSets)
			{
				// Only the first non-null context is kept. Complete later overwrites the contexts
				// of all the other sets with it.
				if(context == null)
					context = ((CheckSet) checkSet).GetContext();
				checks.AddResult(checkSet);
			}

			// If no input carries a context, the tree's contexts are left as they are.
			if(context != null)
				Complete(checks, context);

			return checks;
		}

		public static IChildNodeSequence CreateFromEnumerable(string checksetName, IEnumerable<IChildNodeSequence> checkSets)
		{
			// ToArray throws ArgumentNullException for a null sequence.
			return CreateWithChecks(checksetName, checkSets.ToArray());
		}

		private class NamedCheckSet: AggregateCheckResult
		{
			private readonly string id;
			private readonly string caption;

			internal NamedCheckSet(string caption)
			{
				// The Id joins two looked-up strings with a new Guid, so two sets with the same
				// caption still get different Ids.
				this.id = string.Format(StringLookup.GetMessage(97294), StringLookup.GetMessage(97312), Guid.NewGuid());
				this.caption = caption;
			}

			public override string Id => id;
			public override string Caption => caption;
		}
	}
}
