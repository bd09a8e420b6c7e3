using System;
using System.Collections.Generic;
using System.Linq;
using Checks.Core;

namespace FENREZA.Matterhorn.Checker.Common.TaggedChecks
{
    /// <summary>
    /// A WCAG criterion that no automatic check covers: it holds no checks and counts nothing, so
    /// its severity stays NotApplicable.
    /// </summary>
    internal abstract class WcagCheckNotApplicableByDefault : CheckSet
    {
        public override int PassedCount => 0;

        public override int WarnedCount => 0;

        public override int FailedCount => 0;

        public override IEnumerable<Exception> Terminations => Enumerable.Empty<Exception>();
    }
}
