/*
 * Turns a tree of check results into a score from 0 to 100. SumWeightedFailures walks the tree
 * depth first. Each result node adds its cubed UAWeight to a total, and adds the unsatisfied share
 * of that weight to a failure sum. Score then turns the ratio of the two sums into a percentage.
 */
using System;
using System.Linq;
using CheckTraversal;

namespace ContrastScoring
{
    internal class ScoreCalculator
    {
        public static double Score(ChildTraversal.IChildNodeSequence root)
        {
            var (failed, total) = SumWeightedFailures(root);
            // With no weighted results anywhere in the tree, the score is 0 instead of a division
            // by zero.
            if (total == 0.0)
            {
                return 0.0;
            }
            // Example: failed 2.4 out of total 8 gives 100 - 30 = 70.
            return 100.0 - failed * 100.0 / total;
        }

        private static (double, double) SumWeightedFailures(NodeTraversal.ICheck check)
        {
            var failed = 0.0;
            var total = 0.0;
            if (check is ICheckResults results)
            {
                // A node with no passes and no issues is left out, so it adds nothing to the
                // total.
                var count = results.PassedCount + results.Issues.Count();
                if (count > 0)
                {
                    var passedPercent = results.PassedCount / (double)count * 100.0;
                    var warnedPercent = results.WarnedCount / (double)count * 100.0;
                    // A warning counts as half a pass. For 6 passed and 2 warned out of 10,
                    // satisfied is 60 + 10 = 70, so UAWeight 2 (weight 8) adds 0.3 * 8 = 2.4 to
                    // failed.
                    var satisfiedPercent = passedPercent + 0.5 * warnedPercent;
                    var weight = Math.Pow(results.UAWeight, 3.0);
                    var weightedFailure = (100.0 - satisfiedPercent) / 100.0 * weight;
                    failed += weightedFailure;
                    total += weight;
                }
            }
            foreach (var child in check)
            {
                var (childFailed, childTotal) = SumWeightedFailures(child);
                failed += childFailed;
                total += childTotal;
            }
            return (failed, total);
        }
    }
}
