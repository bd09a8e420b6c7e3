using System;
using System.Collections.Generic;
using System.Linq;

namespace SequenceDiffing
{
    internal enum DiffOperation
    {
        Equal,
        Removed,
        Inserted
    }

    /// <summary>
    /// A run of consecutive items that one edit step keeps, removes from the first sequence or
    /// inserts from the second.
    /// </summary>
    internal class DiffRun<T>
    {
        public DiffRun(DiffOperation operation)
        {
            Operation = operation;
            Items = new List<T>();
        }

        public DiffOperation Operation { get; }

        public List<T> Items { get; }
    }

    internal static class SequenceDifference
    {
        /// <summary>
        /// The shortest edit script from first to second, as runs in sequence order: the common
        /// start and end are kept, the middle follows a longest common subsequence, and where
        /// both edits are possible the removal comes before the insertion.
        /// </summary>
        public static List<DiffRun<T>> Between<T>(IEnumerable<T> first, IEnumerable<T> second)
        {
            T[] x = first.ToArray();
            T[] y = second.ToArray();
            EqualityComparer<T> comparer = EqualityComparer<T>.Default;

            int prefix = 0;
            while (prefix < x.Length && prefix < y.Length && comparer.Equals(x[prefix], y[prefix]))
                prefix++;
            int suffix = 0;
            while (suffix < x.Length - prefix && suffix < y.Length - prefix && comparer.Equals(x[x.Length - 1 - suffix], y[y.Length - 1 - suffix]))
                suffix++;

            // common[i, j] is the length of a longest common subsequence of the middle parts of x
            // from i and of y from j.
            int n = x.Length - prefix - suffix;
            int m = y.Length - prefix - suffix;
            int[,] common = new int[n + 1, m + 1];
            for (int i = n - 1; i >= 0; i--)
            {
                for (int j = m - 1; j >= 0; j--)
                {
                    common[i, j] = comparer.Equals(x[prefix + i], y[prefix + j]) ? common[i + 1, j + 1] + 1 : Math.Max(common[i + 1, j], common[i, j + 1]);
                }
            }

            List<DiffRun<T>> runs = new List<DiffRun<T>>();
            for (int i = 0; i < prefix; i++)
                Append(runs, DiffOperation.Equal, x[i]);

            int a = 0, b = 0;
            while (a < n || b < m)
            {
                if (a < n && b < m && comparer.Equals(x[prefix + a], y[prefix + b]))
                {
                    Append(runs, DiffOperation.Equal, x[prefix + a]);
                    a++;
                    b++;
                }
                else if (a < n && (b == m || common[a + 1, b] >= common[a, b + 1]))
                {
                    Append(runs, DiffOperation.Removed, x[prefix + a]);
                    a++;
                }
                else
                {
                    Append(runs, DiffOperation.Inserted, y[prefix + b]);
                    b++;
                }
            }

            for (int i = x.Length - suffix; i < x.Length; i++)
                Append(runs, DiffOperation.Equal, x[i]);

            return runs;
        }

        private static void Append<T>(List<DiffRun<T>> runs, DiffOperation operation, T item)
        {
            if (runs.Count == 0 || runs[runs.Count - 1].Operation != operation)
                runs.Add(new DiffRun<T>(operation));
            runs[runs.Count - 1].Items.Add(item);
        }
    }
}
