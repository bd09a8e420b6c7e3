using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace Validation
{
    static partial class AllowListFilter
    {
        /// <summary>
        /// The three-letter language codes of the cultures this system knows, stored lowercase.
        /// </summary>
        static AllowListFilter()
        {
            AllowedValues = new HashSet<string>(CultureInfo.GetCultures(CultureTypes.AllCultures).Select(culture => culture.ThreeLetterISOLanguageName.ToLowerInvariant()));
        }
    }
}
