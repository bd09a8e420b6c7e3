/*
 * Answers questions about a tree of structure elements: it resolves each element's structure type
 * through an optional role map, tests the result against fixed string sets, moves among siblings
 * and descendants while passing through elements of certain resolved kinds, checks page placement,
 * merges regions, and lays table cells into a grid. Nearly every query starts from
 * FollowAliasChain or ResolveValueOrNull, and ResolveValueOrNull keeps a result only when it is in
 * EmptyValues. The seven sets are built once in the static constructor from strings fetched by
 * integer key from ResourceKeys.StringLookup, and are only read after that. The table methods form
 * a chain: CollectRowNodes gathers rows, BuildCellGrid places their cells, and GetSpanCells reads
 * that grid.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Annotations = AnnotationModels;

namespace LayoutTreeNavigation
{
    /// <summary>
    /// Every member is static; the only shared state is the seven read-only sets below.
    /// </summary>
    internal class LayoutTreeHelpers
    {
        /// <summary>
        /// Membership here decides whether a resolved type is kept at all: ResolveValueOrNull
        /// returns a value only if it is in this set, and FollowAliasChain stops walking the role
        /// map as soon as it reaches a member.
        /// </summary>
        private static readonly HashSet<string> EmptyValues;
        /// <summary>
        /// Each of these sets backs exactly one Is...Value test below, and the ResolvesTo...
        /// methods reach some of them through that test.
        /// </summary>
        private static readonly HashSet<string> BorderValues;
        private static readonly HashSet<string> GridValues;
        private static readonly HashSet<string> StackValues;
        private static readonly HashSet<string> ColumnValues;
        private static readonly HashSet<string> RowValues;
        private static readonly HashSet<string> SpanValues;

        /// <summary>
        /// Runs once, before the class is first used. Each integer expression yields a key that
        /// CreateValueSet passes to ResourceKeys.StringLookup.GetMessage, so the set contents come
        /// from that lookup. If a lookup throws here, the type initializer fails and every later
        /// use of the class throws TypeInitializationException.
        /// </summary>
        static LayoutTreeHelpers()
        {
            EmptyValues = CreateValueSet(
                -1498671062 ^ -1498676916,
                unchecked(-(2041915372)) ^ -2041920940,
                -1344859039 << 2 ^ -1084471138,
                2080329061 ^ 2080331715,
                -1434252328 >> 5 ^ -44826366,
                -616501782 ^ -2056144707 ^ 1580289135,
                1107297372 ^ 1107301062,
                1092819587 ^ 1092813189,
                unchecked(1062356848 - -734201445) ^ 1796560581,
                1263127 ^ 1269711,
                1387332868 << 2 ^ 1254362632,
                1400924153 ^ 1400929717,
                -367514745 ^ -367516497,
                -342315291 ^ -342313139,
                unchecked(1029908452 + 410105151) ^ 1440007315,
                1188957657 ^ 1188959329,
                625945759 ^ 625947999,
                ~-1938878813 ^ 1938876564,
                1107297372 ^ 1107303820,
                1111207527 >> 3 ^ 138899446,
                -1555683618 ^ -1555677384,
                -2040297712 ^ -2040292076,
                1299142349 ^ 1299140385,
                1413536967 ^ 1413530929,
                444334129 ^ 2142577806 ^ 1707687425,
                unchecked(-(-69877234)) ^ 69871342,
                unchecked(-(1641709450)) ^ -1641702778,
                1115821153 ^ -919045760 ^ -1950714053,
                unchecked(214922526 - -1828420039) ^ 2043343901,
                unchecked(-1975348383 - 1975648920) ^ 343968261,
                1410085979 ^ 1410084537,
                589174110 ^ 589172716,
                unchecked(70466063 + 981864739) ^ 1052332396,
                817103016 ^ 817109638,
                -688671256 ^ -688672868,
                817103016 ^ 817116800,
                unchecked(-(-952583019)) ^ 952588859,
                -748508215 >> 1 ^ -374255640,
                unchecked(-(388433311)) ^ -388439187,
                unchecked(70466063 + 981864739) ^ 1052332456,
                unchecked(-(-952583019)) ^ 952588551,
                -1834216411 >> 4 ^ -114631728,
                1410085979 ^ 1410084561,
                136517628 ^ 136514776,
                unchecked(-(1376176299)) ^ -1376179093,
                unchecked(-392512513 + 1865958121) ^ 1473439198,
                unchecked(1399948831 - 1091270228) ^ 308680369,
                1785891833 ^ -1848086481 ^ -72687040,
                189981970 << 2 ^ 759926210);
            BorderValues = CreateValueSet(
                29138095 >> 3 ^ 3640051,
                -371769262 ^ -371762670,
                -616501782 ^ -2056144707 ^ 1580289101,
                -367514745 ^ -367513311,
                -1834216411 >> 4 ^ -114632674,
                -1498671062 ^ -1498676974,
                -1674534258 ^ -1674529772,
                unchecked(-(1767453179)) ^ -1767450659,
                1400924153 ^ 1400929761,
                unchecked(-(2041915372)) ^ -2041920936);
            GridValues = CreateValueSet(
                1263127 ^ 1263935,
                -1612125728 ^ -1612124088,
                -1184960332 ^ -1184962300,
                1115821153 ^ -919045760 ^ -1950714791,
                -834504734 ^ -834507230,
                -834504734 ^ -834507222,
                -520181530 ^ -520179402,
                1126090649 >> 1 ^ 563050998,
                -642219878 ^ -642213508,
                -794504410 ^ -794507232,
                1413536967 ^ 1413531257);
            StackValues = CreateValueSet(
                -1344859039 << 2 ^ -1084470474,
                550638584 ^ 550635942,
                1935349115 ^ 1935347541,
                unchecked(-(2028107112)) ^ -2028105492,
                unchecked(-(-871608256)) ^ 871602664,
                unchecked(70466063 + 981864739) ^ 1052332642,
                1785891833 ^ -1848086481 ^ -72687142,
                -343163743 ^ -343169619,
                -794504410 ^ -794506820,
                -176909953 << 5 ^ -1366149948,
                -1082873758 ^ -1082871282,
                1935349115 ^ 1935347689,
                -794504410 ^ -794506836,
                -520181530 ^ -520178728,
                -107796436 ^ -107793638);
            ColumnValues = CreateValueSet(
                -1025251250 ^ -1025248972,
                285057297 ^ 285063303,
                ~-1876863996 ^ 1876865649);
            RowValues = CreateValueSet(
                -107796436 ^ -107793622,
                ~-1938878813 ^ 1938877410,
                unchecked(-(836421526)) ^ -836426890,
                1493845119 ^ 1493851783,
                -476812326 ^ -476810986,
                589174110 ^ 589172668,
                1400924153 ^ 1400929823,
                589174110 ^ 589172676,
                unchecked(-(-1471515619)) ^ 1471516871);
            SpanValues = CreateValueSet(
                unchecked(-227892065 - -114470696) ^ -113419025,
                -1674534258 ^ -1674527962,
                ~591096689 ^ -591098562,
                unchecked(978487190 + 543240757) ^ 1521721459,
                285057297 ^ 285063377,
                -939491779 >> 1 ^ -469752106,
                unchecked(-(1767453179)) ^ -1767450667,
                -520181530 ^ -520178980);
        }

        /// <summary>
        /// Keys whose messages are equal collapse into one entry, because HashSet.Add ignores
        /// duplicates. The set uses the default string comparer, so matching is ordinal and
        /// case-sensitive.
        /// </summary>
        private static HashSet<string> CreateValueSet(params int[] keys)
        {
            HashSet<string> set = new HashSet<string>();
            foreach (int key in keys)
            {
                set.Add(ResourceKeys.StringLookup.GetMessage(key));
            }
            return set;
        }

        /// <summary>
        /// Returns the alias-chain result only when it lies in EmptyValues, and null otherwise, so
        /// callers read null as an unrecognised type. Example: with the map A to B and B to C,
        /// where only C is in the set, the chain yields C and C is returned. If the chain ends on a
        /// value outside the set, for instance after a cycle, null is returned.
        /// </summary>
        public static string ResolveValueOrNull(ElementTypes.StructureElement a, RoleMapping.RoleEntry b)
        {
            string c = FollowAliasChain(a, b);
            if (!IsEmptyValue(c))
            {
                return null;
            }
            return c;
        }

        /// <summary>
        /// Follows the role map from the element's raw structure type until it reaches a value in
        /// EmptyValues, a value with no further mapping, or a repeat. The raw type is returned
        /// unchanged when no map is given or the map has no entry for it.
        /// </summary>
        public static string FollowAliasChain(ElementTypes.StructureElement a, RoleMapping.RoleEntry b)
        {
            // A raw type that is already in the set is returned as it is, so any mapping for it is
            // ignored.
            if (IsEmptyValue(a.GetStructureType()))
            {
                return a.GetStructureType();
            }
            if (b == null)
            {
                return a.GetStructureType();
            }
            Dictionary<string, string> c = b.GetRoleMap();
            if (!c.ContainsKey(a.GetStructureType()))
            {
                return a.GetStructureType();
            }
            // The first mapped value is taken without checking it against the set, so at least one
            // hop is always made once a mapping exists.
            string d = c[a.GetStructureType()];
            // seen breaks cycles. With A to B and B to A, d goes to B and then to A; then
            // seen.Add(B) fails and B is returned.
            HashSet<string> seen = new HashSet<string>();
            while (!IsEmptyValue(d) && c.ContainsKey(d) && seen.Add(d))
            {
                d = c[d];
            }
            return d;
        }

        /// <summary>
        /// True only when the element resolves, through ResolveValueOrNull, to one of six looked-up
        /// strings. An element that does not resolve is never skippable.
        /// </summary>
        public static bool IsSkippableValue(ElementTypes.StructureElement a, RoleMapping.RoleEntry b)
        {
            string c = ResolveValueOrNull(a, b);
            if (c == null)
            {
                return false;
            }
            return c.Equals(ResourceKeys.StringLookup.GetMessage(1126090649 >> 1 ^ 563051108))
                || c.Equals(ResourceKeys.StringLookup.GetMessage(-1299946682 ^ -1299940618))
                || c.Equals(ResourceKeys.StringLookup.GetMessage(1111207527 >> 3 ^ 138898548))
                || c.Equals(ResourceKeys.StringLookup.GetMessage(-2028107112 ^ -2028104872))
                || c.Equals(ResourceKeys.StringLookup.GetMessage(-642219878 ^ -642213550))
                || c.Equals(ResourceKeys.StringLookup.GetMessage(unchecked(1568797846 - -703071110) ^ -2023104052));
        }

        /// <summary>
        /// Finds the last value carrying the page-reference prefix along the role-map chain, or
        /// null. Example: with A to B and B to C, where only B has the prefix, d starts at B (so e
        /// is B), then moves to C, which has no mapping, and B is returned.
        /// </summary>
        public static string ResolveTerminalValue(ElementTypes.StructureElement a, RoleMapping.RoleEntry b)
        {
            if (IsEmptyValue(a.GetStructureType()))
            {
                return null;
            }
            // Without a role map, only the raw type itself can qualify, and it does so only if it
            // carries the prefix.
            if (IsPageReferenceValue(a.GetStructureType()) && b == null)
            {
                return a.GetStructureType();
            }
            if (b == null)
            {
                return null;
            }
            Dictionary<string, string> c = b.GetRoleMap();
            // An unmapped type falls back to the same prefix test on the raw type.
            if (!c.ContainsKey(a.GetStructureType()))
            {
                if (IsPageReferenceValue(a.GetStructureType()))
                {
                    return a.GetStructureType();
                }
                return null;
            }
            string d = c[a.GetStructureType()];
            // e holds the deepest prefixed value found so far. Once a mapping exists, the raw type
            // no longer counts, only mapped values do.
            string e = (IsPageReferenceValue(d) ? d : null);
            HashSet<string> visited = new HashSet<string> { d };
            while (c.ContainsKey(d))
            {
                // Stops with null when the next value equals the first mapped value or repeats a
                // visited one, so a cyclic map gives no result at all rather than a partial one.
                if (c[d].Equals(c[a.GetStructureType()]) || !visited.Add(c[d]))
                {
                    return null;
                }
                d = c[d];
                if (IsPageReferenceValue(d))
                {
                    e = d;
                }
            }
            return e;
        }

        /// <summary>
        /// Uses StartsWith(string), which compares with the current culture.
        /// </summary>
        public static bool IsPageReferenceValue(string a)
        {
            return a.StartsWith(ResourceKeys.StringLookup.GetMessage(unchecked(70466063 + 981864739) ^ 1052343566));
        }

        /// <summary>
        /// Each ResolvesTo... test resolves the element first. An element whose chain ends outside
        /// EmptyValues is therefore never counted as grid, border, stack or column, even if its raw
        /// type is in that set.
        /// </summary>
        public static bool ResolvesToGridValue(ElementTypes.StructureElement a, RoleMapping.RoleEntry b)
        {
            string c = ResolveValueOrNull(a, b);
            return c != null && IsGridValue(c);
        }

        public static bool ResolvesToBorderValue(ElementTypes.StructureElement a, RoleMapping.RoleEntry b)
        {
            string c = ResolveValueOrNull(a, b);
            return c != null && IsBorderValue(c);
        }

        public static bool ResolvesToStackValue(ElementTypes.StructureElement a, RoleMapping.RoleEntry b)
        {
            string c = ResolveValueOrNull(a, b);
            return c != null && IsStackValue(c);
        }

        public static bool ResolvesToColumnValue(ElementTypes.StructureElement a, RoleMapping.RoleEntry b)
        {
            string c = ResolveValueOrNull(a, b);
            return c != null && IsColumnValue(c);
        }

        /// <summary>
        /// These membership tests take the string as given, with no role mapping applied. A null
        /// argument returns false, since HashSet&lt;string&gt;.Contains accepts null.
        /// </summary>
        public static bool IsGridValue(string a)
        {
            return GridValues.Contains(a);
        }

        public static bool IsBorderValue(string a)
        {
            return BorderValues.Contains(a);
        }

        public static bool IsStackValue(string a)
        {
            return StackValues.Contains(a);
        }

        public static bool IsColumnValue(string a)
        {
            return ColumnValues.Contains(a);
        }

        public static bool IsEmptyValue(string a)
        {
            return EmptyValues.Contains(a);
        }

        public static bool IsRowValue(string a)
        {
            return RowValues.Contains(a);
        }

        public static bool IsSpanValue(string a)
        {
            return SpanValues.Contains(a);
        }

        /// <summary>
        /// Climbs past every ancestor whose alias chain equals a looked-up string and returns the
        /// first ancestor that does not match.
        /// </summary>
        public static ElementTypes.StructureElement FindOuterContainer(ElementTypes.StructureElement a, RoleMapping.RoleEntry b)
        {
            PageTreeNodes.IPageNode c;

            // The loop body is empty; the condition does the work. It moves c up while c is a
            // structure element that matches, and stops at a non-matching element or at any
            // non-structure parent.
            for (c = a.Parent; c is ElementTypes.StructureElement d && FollowAliasChain(d, b).Equals(ResourceKeys.StringLookup.GetMessage(1622820122 ^ 1622826754)); c = d.Parent)
            {
            }

            // Reaching the page content root means there is no enclosing container. Any other
            // non-structure parent, or null, also gives null through the as cast.
            if (c is ContentRoots.PageContent)
            {
                return null;
            }

            return c as ElementTypes.StructureElement;
        }

        /// <summary>
        /// Returns the first child in order that is a structure element not matching a looked-up
        /// string. Matching children are searched recursively instead of being returned themselves.
        /// </summary>
        public static ElementTypes.StructureElement FindFirstMatchingDescendant(ElementTypes.StructureElement a, RoleMapping.RoleEntry b)
        {
            if (a.Kids.Count == 0)
            {
                return null;
            }

            foreach (object obj in a.Kids)
            {
                // The first kid that is not a structure element ends the whole search with null,
                // even if later kids would qualify.
                if (obj is ElementTypes.StructureElement q)
                {
                    if (FollowAliasChain(q, b).Equals(ResourceKeys.StringLookup.GetMessage(unchecked(994512607 + 118193772) ^ 1112708947)))
                    {
                        ElementTypes.StructureElement r = FindFirstMatchingDescendant(q, b);
                        // A matching child with no qualifying descendant is skipped, and the next
                        // kid is tried.
                        if (r == null)
                        {
                            continue;
                        }
                        return r;
                    }
                    return q;
                }
                return null;
            }

            return null;
        }

        /// <summary>
        /// Finds the next qualifying element after a in document order. It may step into matching
        /// elements and, when the parent matches, climb out of it.
        /// </summary>
        public static ElementTypes.StructureElement FindNextMatchingSibling(ElementTypes.StructureElement a, RoleMapping.RoleEntry b)
        {
            PageTreeNodes.IPageNode c = a.Parent;
            // Directly under the page content, later kids are scanned. Only span kids are
            // candidates, and a matching span is replaced by its first qualifying descendant; a
            // null result moves on to the next kid.
            if (c is ContentRoots.PageContent)
            {
                ContentRoots.PageContent q = (ContentRoots.PageContent)a.Parent;
                for (int j = q.Kids.IndexOf(a) + 1; j < q.Kids.Count; j++)
                {
                    PageElements.IPageElement i = q.Kids[j];
                    if (i.IsSpan())
                    {
                        ElementTypes.StructureElement r = (ElementTypes.StructureElement)i;
                        if (FollowAliasChain(r, b).Equals(ResourceKeys.StringLookup.GetMessage(~591096689 ^ -591098218)))
                        {
                            r = FindFirstMatchingDescendant(r, b);
                        }
                        if (r != null)
                        {
                            return r;
                        }
                    }
                }
            }
            else
            {
                ElementTypes.StructureElement s = (ElementTypes.StructureElement)c;

                int j;
                ElementTypes.StructureElement r;
                // When the parent itself matches a looked-up string, the search climbs: if no
                // later child qualifies, the parent's own next sibling is searched, recursively up
                // the tree.
                if (FollowAliasChain(s, b).Equals(ResourceKeys.StringLookup.GetMessage(1107297372 ^ 1107304004)))
                {
                    j = s.Kids.IndexOf(a);
                    r = FindNextMatchingChild(s, j, b);
                    if (r == null)
                    {
                        return FindNextMatchingSibling(s, b);
                    }
                    return r;
                }

                // Otherwise the search stays inside this parent and gives null after its last
                // child.
                int o = s.Kids.IndexOf(a);
                return FindNextMatchingChild(s, o, b);
            }

            return null;
        }

        /// <summary>
        /// Scans the children after index b. Only span kids are candidates, and a matching one is
        /// replaced by its first qualifying descendant, or skipped when there is none.
        /// </summary>
        private static ElementTypes.StructureElement FindNextMatchingChild(ElementTypes.StructureElement a, int b, RoleMapping.RoleEntry c)
        {
            for (int d = b + 1; d < a.Kids.Count; d++)
            {
                PageElements.IPageElement e = a.Kids[d];
                if (e.IsSpan())
                {
                    ElementTypes.StructureElement i = (ElementTypes.StructureElement)e;
                    if (FollowAliasChain(i, c).Equals(ResourceKeys.StringLookup.GetMessage(unchecked(-(1641709450)) ^ -1641702802)))
                    {
                        i = FindFirstMatchingDescendant(i, c);
                    }
                    if (i != null)
                    {
                        return i;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Mirror of FindNextMatchingSibling, scanning backwards. A matching span is replaced by
        /// its last qualifying descendant, not its first.
        /// </summary>
        public static ElementTypes.StructureElement FindPreviousMatchingSibling(ElementTypes.StructureElement a, RoleMapping.RoleEntry b)
        {
            PageTreeNodes.IPageNode c = a.Parent;
            if (c is ContentRoots.PageContent)
            {
                ContentRoots.PageContent q = (ContentRoots.PageContent)a.Parent;
                for (int j = q.Kids.IndexOf(a) - 1; j >= 0; j--)
                {
                    PageElements.IPageElement i = q.Kids[j];
                    if (i.IsSpan())
                    {
                        ElementTypes.StructureElement r = (ElementTypes.StructureElement)i;
                        if (FollowAliasChain(r, b).Equals(ResourceKeys.StringLookup.GetMessage(unchecked(-(2028107112)) ^ -2028105600)))
                        {
                            r = FindLastMatchingDescendant(r, b);
                        }
                        if (r != null)
                        {
                            return r;
                        }
                    }
                }
            }
            else
            {
                ElementTypes.StructureElement s = (ElementTypes.StructureElement)c;
                
                int j;
                ElementTypes.StructureElement r;
                // A matching parent makes the search climb to the parent's previous sibling when
                // no earlier child qualifies.
                if (FollowAliasChain(s, b).Equals(ResourceKeys.StringLookup.GetMessage(1365550993 ^ 1365556617)))
                {
                    j = s.Kids.IndexOf(a);
                    r = FindPreviousMatchingChild(s, j, b);
                    if (r == null)
                    {
                        return FindPreviousMatchingSibling(s, b);
                    }
                    return r;
                }

                int o = s.Kids.IndexOf(a);
                return FindPreviousMatchingChild(s, o, b);
            }

            return null;
        }

        /// <summary>
        /// Scans the children before index b from nearest to farthest, with the same span and
        /// descendant rules as FindNextMatchingChild.
        /// </summary>
        private static ElementTypes.StructureElement FindPreviousMatchingChild(ElementTypes.StructureElement a, int b, RoleMapping.RoleEntry c)
        {
            for (int j = b - 1; j >= 0; j--)
            {
                PageElements.IPageElement i = a.Kids[j];
                if (i.IsSpan())
                {
                    ElementTypes.StructureElement r = (ElementTypes.StructureElement)i;
                    if (FollowAliasChain(r, c).Equals(ResourceKeys.StringLookup.GetMessage(unchecked(-(1299946682)) ^ -1299941026)))
                    {
                        r = FindLastMatchingDescendant(r, c);
                    }
                    if (r != null)
                    {
                        return r;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Scans children from last to first. The first non-matching structure child is returned,
        /// and a matching one is searched recursively, continuing backwards when it yields nothing.
        /// </summary>
        public static ElementTypes.StructureElement FindLastMatchingDescendant(ElementTypes.StructureElement a, RoleMapping.RoleEntry b)
        {
            if (a.Kids.Count == 0)
            {
                return null;
            }

            for (int j = a.Kids.Count - 1; j >= 0; j--)
            {
                if (a.Kids[j] is ElementTypes.StructureElement q)
                {
                    if (FollowAliasChain(q, b).Equals(ResourceKeys.StringLookup.GetMessage(-1555683618 ^ -1555678010)))
                    {
                        ElementTypes.StructureElement r = FindLastMatchingDescendant(q, b);
                        if (r != null)
                        {
                            return r;
                        }
                    }
                    else
                    {
                        return q;
                    }
                }
                else
                {
                    return null;
                }
            }

            return null;
        }

        /// <summary>
        /// Returns the page index of the first kid in order that has a page, recursing into spans.
        /// Gives -1 when no block or inline content exists anywhere below a.
        /// </summary>
        public static int GetFirstPageIndex(ElementTypes.StructureElement a)
        {
            foreach (PageElements.IPageElement j in a.Kids)
            {
                if (j.IsSpan())
                {
                    int r = GetFirstPageIndex(j as ElementTypes.StructureElement);
                    if (r > -1)
                    {
                        return r;
                    }
                }
                else if (j.IsBlock())
                {
                    // A block reference with no page of its own takes the page of the containing
                    // element a.
                    KeyTypes.KeyValue k = ((RefModels.ContentItemReference)j).Page;
                    if (k == null)
                    {
                        k = a.Page;
                    }
                    return k.Index;
                }
                else if (j.IsInline())
                {
                    Annotations.AnnotationHolder i = (Annotations.AnnotationHolder)j;
                    // An inline annotation with no page uses a's page. If both are missing, a
                    // DecodeException is thrown.
                    if (i.Page == null)
                    {
                        if (a.Page != null)
                        {
                            return a.Page.Index;
                        }
                        throw new DecodeErrors.DecodeException(ResourceKeys.StringLookup.GetMessage(unchecked(-(1299946682)) ^ -1299950132));
                    }
                    return i.Page.Index;
                }
            }

            return -1;
        }

        /// <summary>
        /// True when every block and inline under a lies on the same page as the first one found.
        /// If GetFirstPageIndex gives -1, nothing is found to compare, so the loops below find no
        /// mismatch and true is returned.
        /// </summary>
        public static bool AllNodesOnSamePage(ElementTypes.StructureElement a)
        {
            int p = GetFirstPageIndex(a);
            foreach (PageElements.IPageElement j in a.Kids)
            {
                if (j.IsSpan())
                {
                    // Span children are checked in depth by AllDescendantsOnPage against the same
                    // index p.
                    if (AllDescendantsOnPage((ElementTypes.StructureElement)j, p))
                    {
                        continue;
                    }
                    return false;
                }
                if (j.IsBlock())
                {
                    RefModels.ContentItemReference i = (RefModels.ContentItemReference)j;
                    KeyTypes.KeyValue k = i.Page;
                    if (k == null)
                    {
                        k = a.Page;
                    }
                    if (p == k.Index)
                    {
                        continue;
                    }
                    return false;
                }
                if (j.IsInline())
                {
                    // Inline kids take their own page, then a's page, and throw when both are
                    // absent.
                    Annotations.AnnotationHolder i = (Annotations.AnnotationHolder)j;
                    int tocPage;
                    if (i.Page != null)
                    {
                        tocPage = i.Page.Index;
                    }
                    else
                    {
                        if (a.Page == null)
                        {
                            throw new DecodeErrors.DecodeException(ResourceKeys.StringLookup.GetMessage(-1638722002 ^ -1638719324));
                        }
                        tocPage = a.Page.Index;
                    }
                    if (p != tocPage)
                    {
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Recursive check that all content under a lies on page b. A missing page falls back to
        /// the immediate parent a, not to the element the check started from, and throws a
        /// DecodeException when that is also absent.
        /// </summary>
        private static bool AllDescendantsOnPage(ElementTypes.StructureElement a, int b)
        {
            foreach (PageElements.IPageElement j in a.Kids)
            {
                if (j.IsSpan())
                {
                    if (AllDescendantsOnPage((ElementTypes.StructureElement)j, b))
                    {
                        continue;
                    }
                    return false;
                }
                if (j.IsInline())
                {
                    KeyTypes.KeyValue i = ((Annotations.AnnotationHolder)j).Page;
                    if (i == null)
                    {
                        i = a.Page;
                    }
                    if (i == null)
                    {
                        throw new DecodeErrors.DecodeException(ResourceKeys.StringLookup.GetMessage(941272533 ^ 941267773));
                    }
                    if (b == i.Index)
                    {
                        continue;
                    }
                    return false;
                }
                if (j.IsBlock())
                {
                    KeyTypes.KeyValue k = ((RefModels.ContentItemReference)j).Page;
                    if (k == null)
                    {
                        k = a.Page;
                    }
                    if (k == null)
                    {
                        throw new DecodeErrors.DecodeException(ResourceKeys.StringLookup.GetMessage(unchecked(1568797846 - -703071110) ^ -2023108876));
                    }
                    if (b != k.Index)
                    {
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Merges the regions of all content under a that lies on page b into one bounding
        /// rectangle. Returns null when nothing on that page has a region.
        /// </summary>
        public static ErrorKinds.Rectangle2 CollectRegionsForPage(ElementTypes.StructureElement a, int b)
        {
            ErrorKinds.Rectangle2 stat = null;
            foreach (PageElements.IPageElement j in a.Kids)
            {
                if (j.IsSpan())
                {
                    // A span's merged region is folded in only when it is non-null.
                    ErrorKinds.Rectangle2 e = CollectRegionsForPage(j as ElementTypes.StructureElement, b);
                    if (e != null)
                    {
                        stat = UnionRegions(stat, e);
                    }
                }
                else if (j.IsBlock())
                {
                    RefModels.ContentItemReference i = (RefModels.ContentItemReference)j;
                    // Blocks use their own page, with no fallback to the parent, and are matched
                    // by page index.
                    if (i.Page.Index == b)
                    {
                        PageModel.Page2 h = new PageModel.Page2(i.Page);
                        // The node is looked up by the reference ID in a Page2 wrapper's
                        // transform. Its rectangle is preferred, and bounds are used only when
                        // there is no rectangle.
                        ContentNodes.IContentNode k = h.GetTransform().FindById(i.ID);
                        if (k != null)
                        {
                            if (k.GetRectangle() != null)
                            {
                                stat = UnionRegions(stat, k.GetRectangle());
                            }
                            else if (k.GetBounds() != null)
                            {
                                // The arguments are in the opposite order here, which does not
                                // change the result because the union is symmetric.
                                stat = UnionRegions(k.GetBounds().ToRectangle(), stat);
                            }
                        }
                    }
                }
                else if (j.IsInline())
                {
                    Annotations.AnnotationHolder l = (Annotations.AnnotationHolder)j;
                    int n;
                    if (l.Page != null)
                    {
                        n = l.Page.Index;
                    }
                    else
                    {
                        // An inline annotation with no page falls back to its parent's page.
                        n = ((ElementTypes.StructureElement)l.Parent).Page.Index;
                    }
                    if (b == n)
                    {
                        try
                        {
                            AnnotationDictionaries.AnnotationDictionary o = l.GetDictionary() as AnnotationDictionaries.AnnotationDictionary;
                            if (o != null)
                            {
                                stat = UnionRegions(stat, new ErrorKinds.Rectangle2(o.GetRect()));
                            }
                        }
                        catch (NotImplementedException)
                        {
                            // A NotImplementedException while reading the annotation discards
                            // everything gathered so far in this call. Later kids can still add
                            // regions after it.
                            stat = null;
                        }
                    }
                }
            }
            return stat;
        }

        /// <summary>
        /// True only when the layout attributes set Placement to Before. Missing attributes,
        /// missing layout or an unset placement all give false.
        /// </summary>
        public static bool HasTopPlacement(ElementTypes.StructureElement a)
        {
            if (a.GetAttributes() != null && a.GetAttributes().Layout != null)
            {
                System.Nullable<LayoutAttributes.PlacementMode> c = a.GetAttributes().Layout.Placement;
                if (c.HasValue)
                {
                    c = a.GetAttributes().Layout.Placement;
                    return c.GetValueOrDefault() == LayoutAttributes.PlacementMode.Before;
                }
            }
            return false;
        }

        /// <summary>
        /// Same checks as HasTopPlacement, but matches Placement equal to After.
        /// </summary>
        public static bool HasBottomPlacement(ElementTypes.StructureElement a)
        {
            if (a.GetAttributes() != null && a.GetAttributes().Layout != null)
            {
                System.Nullable<LayoutAttributes.PlacementMode> c = a.GetAttributes().Layout.Placement;
                if (c.HasValue)
                {
                    c = a.GetAttributes().Layout.Placement;
                    return c.GetValueOrDefault() == LayoutAttributes.PlacementMode.After;
                }
            }
            return false;
        }

        /// <summary>
        /// Checks a and then each structure ancestor, and returns true as soon as one sits directly
        /// under page content. The walk ends with false when a parent is not a structure element,
        /// because the as cast then gives null.
        /// </summary>
        public static bool IsNestedUnderRoot(ElementTypes.StructureElement a)
        {
            ElementTypes.StructureElement d;
            for (d = a; d != null; d = d.Parent as ElementTypes.StructureElement)
            {
                if (d.Parent is ContentRoots.PageContent)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Returns the smallest box covering both rectangles; when one is null, the other is
        /// returned as it is. Example: left, bottom, right, top of 0,0,10,10 and 5,-2,20,8 give
        /// 0,-2,20,10.
        /// </summary>
        private static ErrorKinds.Rectangle2 UnionRegions(ErrorKinds.Rectangle2 a, ErrorKinds.Rectangle2 b)
        {
            if (a == null)
            {
                return b;
            }
            if (b == null)
            {
                return a;
            }
            double h = Math.Min(a.GetLeft(), b.GetLeft());
            double l = Math.Min(a.GetBottom(), b.GetBottom());
            double e = Math.Max(a.GetRight(), b.GetRight());
            double d = Math.Max(a.GetTop(), b.GetTop());
            return new ErrorKinds.Rectangle2(h, l, e, d);
        }

        /// <summary>
        /// Always returns a new list, which is empty when there are no table headers. AddRange
        /// copies the array references, not the byte arrays themselves.
        /// </summary>
        public static List<byte[]> GetTableHeaders(ElementTypes.StructureElement a)
        {
            List<byte[]> list = new List<byte[]>();
            if (a.GetAttributes() != null && a.GetAttributes().Table != null && a.GetAttributes().Table.Headers != null && a.GetAttributes().Table.Headers.Length != 0)
            {
                list.AddRange(a.GetAttributes().Table.Headers);
            }
            return list;
        }

        /// <summary>
        /// Walks up through structure ancestors only, stopping at the first non-structure parent.
        /// Returns the nearest ancestor whose resolved value equals b.
        /// </summary>
        public static ElementTypes.StructureElement FindAncestorWithValue(ElementTypes.StructureElement a, string b, RoleMapping.RoleEntry c)
        {
            PageTreeNodes.IPageNode d = a.Parent;
            while (d != null)
            {
                ElementTypes.StructureElement e = d as ElementTypes.StructureElement;
                if (e != null)
                {
                    string i = ResolveValueOrNull(e, c);
                    // b.Equals(null) is false, so ancestors that do not resolve never match.
                    if (b.Equals(i))
                    {
                        return e;
                    }
                    d = e.Parent;
                    continue;
                }
                break;
            }

            return null;
        }

        /// <summary>
        /// Depth-first, pre-order search that checks a before its kids. Only span kids are
        /// descended into, and IDs are compared byte by byte.
        /// </summary>
        public static ElementTypes.StructureElement FindNodeById(ElementTypes.StructureElement a, byte[] b)
        {
            if (a.ID != null && a.ID.SequenceEqual<byte>(b))
            {
                return a;
            }
            foreach (PageElements.IPageElement j in a.Kids)
            {
                if (j.IsSpan())
                {
                    ElementTypes.StructureElement r = FindNodeById(j as ElementTypes.StructureElement, b);
                    if (r != null)
                    {
                        return r;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// For a cell that resolves to a looked-up string and has a scope, returns the other cells
        /// it governs in its table grid. Returns null when the cell does not qualify, has no scope,
        /// or has no matching ancestor. The result can be an empty array.
        /// </summary>
        public static ElementTypes.StructureElement[] GetSpanCells(ElementTypes.StructureElement a, RoleMapping.RoleEntry b)
        {
            string c = ResolveValueOrNull(a, b);
            if (ResourceKeys.StringLookup.GetMessage(unchecked(1062356848 - -734201445) ^ 1796560677) == c)
            {
                System.Nullable<TableAttributes.TableScope> scope = GetTableScope(a);
                if (scope.HasValue)
                {
                    ElementTypes.StructureElement b2tr = FindAncestorWithValue(a, ResourceKeys.StringLookup.GetMessage(-2040297712 ^ -2040291922), b);
                    if (b2tr != null)
                    {
                        List<ElementTypes.StructureElement> list = new List<ElementTypes.StructureElement>();
                        ElementTypes.StructureElement[,] array = BuildCellGrid(b2tr, b);
                        // c2 records whether a has been passed, c3 and c4 hold its column and row,
                        // and c5 and c6 hold its row span and column span.
                        bool c2 = false;
                        int c3 = 0;
                        int c4 = 0;
                        int c5 = GetRowSpan(a);
                        int c6 = GetColSpan(a);
                        for (int i = 0; i < array.GetLength(0); i++)
                        {
                            for (int j = 0; j < array.GetLength(1); j++)
                            {
                                // Row scope takes cells in a's rows to its right. Column scope
                                // takes cells in a's columns below it. Example: a at row 1, column
                                // 0 with spans of 1 and Row scope collects row 1, columns 1 and
                                // up.
                                if (c2 && array[i, j] != null)
                                {
                                    if (scope == TableAttributes.TableScope.Row || scope==TableAttributes.TableScope.Both)
                                    {
                                        if (i >= c4 && i <= c4 + c5 - 1 && j > c3)
                                        {
                                            list.Add(array[i, j]);
                                        }
                                    }
                                    if (scope == TableAttributes.TableScope.Column || scope == TableAttributes.TableScope.Both)
                                    {
                                        if (j >= c3 && j <= c3 + c6 - 1 && i > c4)
                                        {
                                            list.Add(array[i, j]);
                                        }
                                    }
                                }
                                // The flag is set only after the test above, so a itself is never
                                // added. Cells covered by a span hold null in the grid and are
                                // skipped.
                                if (array[i, j] != null && a == array[i, j])
                                {
                                    c2 = true;
                                    c3 = j;
                                    c4 = i;
                                }
                            }
                        }
                        return list.ToArray();
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Defaults to 1 when any attribute level is missing. A stored value is returned without
        /// any range check.
        /// </summary>
        public static int GetColSpan(ElementTypes.StructureElement a)
        {
            if (a.GetAttributes()?.Table?.ColSpan != null)
            {
                System.Nullable<int> a2 = a.GetAttributes().Table.ColSpan;
                return a2.Value;
            }
            return 1;
        }

        public static int GetRowSpan(ElementTypes.StructureElement a)
        {
            if (a.GetAttributes()?.Table?.RowSpan != null)
            {
                System.Nullable<int> a2 = a.GetAttributes().Table.RowSpan;
                return a2.Value;
            }
            return 1;
        }

        /// <summary>
        /// Returns null when the attributes, the table attributes or the scope are missing.
        /// </summary>
        public static TableAttributes.TableScope? GetTableScope(ElementTypes.StructureElement a)
        {
            return a.GetAttributes()?.Table?.Scope;
        }

        /// <summary>
        /// Places each cell of each row into a rows-by-columns array at the cell's top-left slot.
        /// Slots covered by row or column spans are left null.
        /// </summary>
        public static ElementTypes.StructureElement[,] BuildCellGrid(ElementTypes.StructureElement a, RoleMapping.RoleEntry b)
        {
            // The first pass sets the width as the largest sum of column spans of the two cell
            // kinds in any single row. Example: a row with cells of span 2 and 1 gives width 3.
            ElementTypes.StructureElement[] ai = CollectRowNodes(a, b);
            int i = 0;
            foreach (ElementTypes.StructureElement a2 in ai)
            {
                int c = 0;
                foreach (PageElements.IPageElement j in a2.Kids)
                {
                    if (j.IsSpan())
                    {
                        ElementTypes.StructureElement b2th = (ElementTypes.StructureElement)j;
                        string aa = ResolveValueOrNull(b2th, b);
                        if (ResourceKeys.StringLookup.GetMessage(-27373853 ^ -27372525) == aa || ResourceKeys.StringLookup.GetMessage(-371769262 ^ -371762552) == aa)
                        {
                            int colSpan = GetColSpan(b2th);
                            c += colSpan;
                        }
                    }
                }
                if (c > i)
                {
                    i = c;
                }
            }

            ElementTypes.StructureElement[,] grid = new ElementTypes.StructureElement[ai.Length, i];
            // occupied marks every slot covered by a placed cell, so spans from earlier rows push
            // later cells to the right.
            bool[,] occupied = new bool[ai.Length, i];
            for (int d = 0; d < ai.Length; d++)
            {
                ElementTypes.StructureElement row = ai[d];
                // Example: row 0 holds A with a row span of 2, then B; row 1 holds C, and the
                // width is 2. A is placed at 0,0 and also covers 1,0; B is placed at 0,1. In row 1
                // the scan starts at column 1, and C is placed at 1,1.
                int e = FindFreeColumn(occupied, d, 0);
                foreach (PageElements.IPageElement f in row.Kids)
                {
                    if (f.IsSpan())
                    {
                        ElementTypes.StructureElement g = (ElementTypes.StructureElement)f;
                        string pf = ResolveValueOrNull(g, b);
                        if (ResourceKeys.StringLookup.GetMessage(unchecked(-(2041915372)) ^ -2041920796) == pf || ResourceKeys.StringLookup.GetMessage(unchecked(-1345871030 - 697204467) ^ -2043068787) == pf)
                        {
                            // A row with no free column left drops the rest of its cells.
                            if (e < 0)
                            {
                                break;
                            }
                            grid[d, e] = g;
                            int colSpan = GetColSpan(g);
                            int rowSpan = GetRowSpan(g);
                            // The span is clipped to the grid edges so that marking never indexes
                            // past the array.
                            int colLimit = Math.Min(colSpan, i - e);
                            int rowLimit = Math.Min(rowSpan, ai.Length - d);
                            for (int i2 = 0; i2 < colLimit; i2++)
                            {
                                for (int j2 = 0; j2 < rowLimit; j2++)
                                {
                                    occupied[d + j2, e + i2] = true;
                                }
                            }
                            // The next free column is found only when the placed cell stops short
                            // of the last column.
                            if (e + colLimit - 1 < i - 1)
                            {
                                e = FindFreeColumn(occupied, d, e + 1);
                            }
                        }
                    }
                }
            }
            return grid;
        }

        /// <summary>
        /// Returns the first unoccupied column at or after c in row b, or -1 when the rest of the
        /// row is full.
        /// </summary>
        private static int FindFreeColumn(bool[,] a, int b, int c)
        {
            for (int i = c; i < a.GetLength(1); i++)
            {
                if (!a[b, i])
                {
                    return i;
                }
            }

            return -1;
        }

        /// <summary>
        /// When a resolves to a looked-up string, collects its row elements: direct children of the
        /// row kind, plus row-kind children of any child that resolves to one of three other
        /// looked-up strings. Otherwise returns an empty array.
        /// </summary>
        public static ElementTypes.StructureElement[] CollectRowNodes(ElementTypes.StructureElement a, RoleMapping.RoleEntry b)
        {
            List<ElementTypes.StructureElement> list = new List<ElementTypes.StructureElement>();
            string aa = ResolveValueOrNull(a, b);
            if (ResourceKeys.StringLookup.GetMessage(-1562532477 ^ -1562525891) == aa)
            {
                foreach (PageElements.IPageElement j in a.Kids)
                {
                    if (j.IsSpan())
                    {
                        ElementTypes.StructureElement r = (ElementTypes.StructureElement)j;
                        string s = ResolveValueOrNull(r, b);
                        if (ResourceKeys.StringLookup.GetMessage(~-1938878813 ^ 1938876992) == s)
                        {
                            list.Add(r);
                        }
                        else if (ResourceKeys.StringLookup.GetMessage(1115821153 ^ -919045760 ^ -1950714087) == s || ResourceKeys.StringLookup.GetMessage(-371769262 ^ -371762530) == s || ResourceKeys.StringLookup.GetMessage(550638584 ^ 550635802) == s)
                        {
                            // The foreach casts each kid to a structure element; only kids that
                            // resolve to a looked-up string are kept.
                            foreach (ElementTypes.StructureElement t in r.Kids)
                            {
                                string x = ResolveValueOrNull(t, b);
                                if (ResourceKeys.StringLookup.GetMessage(1493845119 ^ 1493852003) == x)
                                {
                                    list.Add(t);
                                }
                            }
                        }
                    }
                }
            }
            return list.ToArray();
        }
    }
}
