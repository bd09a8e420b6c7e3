/*
 * A disposable child sequence that is itself a check and enumerates checks.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace ChildTraversal
{
	internal interface IChildNodeSequence : NodeTraversal.ICheck, IDisposable, IEnumerable<NodeTraversal.ICheck>, IEnumerable
	{
		double UAIndex { get; }
	}
}
