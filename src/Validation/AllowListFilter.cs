/*
 * Answers whether a string, lower-cased with invariant culture rules, appears in a static
 * collection of allowed values.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace Validation
{
    static partial class AllowListFilter
    {
        private static readonly IReadOnlyCollection<string> AllowedValues;

        public static bool IsAllowed(string a)
        {
            // Null input stays null, so the lookup searches for a null entry.
            return AllowedValues.Contains(a?.ToLower(CultureInfo.InvariantCulture));
        }
    }
}
