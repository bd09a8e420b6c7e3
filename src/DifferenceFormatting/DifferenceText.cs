using System.Collections.Generic;
using System.Text;
using SequenceDiffing;

namespace DifferenceFormatting
{
    internal static class DifferenceText
    {
        /// <summary>
        /// Writes the runs in order: kept items as they are, removed items as [-...-] and inserted
        /// items as [+...+]. For "abc" against "abd" this gives "ab[-c-][+d+]".
        /// </summary>
        public static string Describe<T>(List<DiffRun<T>> runs)
        {
            StringBuilder builder = new StringBuilder();
            foreach (DiffRun<T> run in runs)
            {
                string items = string.Concat(run.Items);
                switch (run.Operation)
                {
                    case DiffOperation.Removed:
                        builder.Append("[-").Append(items).Append("-]");
                        break;
                    case DiffOperation.Inserted:
                        builder.Append("[+").Append(items).Append("+]");
                        break;
                    default:
                        builder.Append(items);
                        break;
                }
            }
            return builder.ToString();
        }
    }
}
