/*
 * Resolves element roles through a role map and uses the result to walk, measure and tabulate the
 * structure tree of a tagged document. Every role name, pattern and error message is a string
 * fetched by integer key through Text. ResolveRoleMapping and ResolveCustomRole are the first step
 * of the role, navigation and table queries. Element kids come in three kinds: IsSpan kids are
 * cast to StructureElement and recursed into, IsBlock kids are ContentItemReference pointers to
 * page content, and IsInline kids are AnnotationHolder objects. The class keeps no state beyond
 * the role sets built once at type initialisation, so its methods can be called in any order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using ContentNodes;
using Documents;
using PageElements;
using PageContent = ContentRoots.PageContent;
using LayoutAttributes;
using TableAttributes;
using StructureElements;
using ContentStreams;
using AnnotationHolder = AnnotationModels.AnnotationHolder;
using AnnotationDictionary = AnnotationDictionaries.AnnotationDictionary;
using DecodeException = DecodeErrors.DecodeException;
using PageObject = KeyTypes.KeyValue;
using ObjectIdTable = RenderContexts.RenderContext;
using PageNodes;
using StructureTree;
using StructureElement = ElementTypes.StructureElement;
using RoleEntry = RoleMapping.RoleEntry;
using ContentItemReference = RefModels.ContentItemReference;
using Rectangle2 = ErrorKinds.Rectangle2;

namespace TaggedStructure.Analysis
{
    /// <summary>
    /// Queries on the logical structure tree of a tagged document.
    /// </summary>
    internal static class StructureTreeHelper
    {
        /// <summary>
        /// Role names that count as standard. ResolveRoleMapping stops following the map as soon as
        /// it reaches a member, and ResolveCustomRole returns null for anything outside this set,
        /// so every element-level role test below only sees names from here. The entries are
        /// fetched through Text during static initialisation. If that lookup throws, the runtime
        /// wraps the error in a TypeInitializationException and the whole class becomes unusable.
        /// </summary>
        private static readonly HashSet<string> StandardRoles = new HashSet<string>
        {
            Text(unchecked(-1975348383 - 1975648920) ^ 343968175),
            Text(unchecked(70466063 + 981864739) ^ 1052332402),
            Text(1208552008 >> 6 ^ 18890035),
            Text(-939491779 >> 1 ^ -469752392),
            Text(1263127 ^ 1269579),
            Text(unchecked(-392512513 + 1865958121) ^ 1473439696),
            Text(-1854302880 ^ -1854307334),
            Text(-616501782 ^ -2056144707 ^ 1580289617),
            Text(2076390308 ^ 2076387508),
            Text(189981970 << 2 ^ 759926160),
            Text(-1344859039 << 2 ^ -1084470372),
            Text(-107796436 ^ -107793824),
            Text(unchecked(1029908452 + 410105151) ^ 1440010763),
            Text(-1189049083 ^ -1189047123),
            Text(-1634620076 ^ -1634618140),
            Text(-367514745 ^ -367513025),
            Text(1785891833 ^ -1848086481 ^ -72687082),
            Text(2080329061 ^ 2080330925),
            Text(-342315291 ^ -342313163),
            Text(unchecked(994512607 + 118193772) ^ 1112708977),
            Text(-342315291 ^ -342313213),
            Text(817103016 ^ 817109676),
            Text(-1227216925 ^ -1227211249),
            Text(unchecked(-(388433311)) ^ -388439145),
            Text(1410085979 ^ 1410084581),
            Text(-367514745 ^ -367513445),
            Text(unchecked(-392512513 + 1865958121) ^ 1473438744),
            Text(~976880980 ^ -976887695),
            Text(unchecked(-(-871608256)) ^ 871609656),
            Text(-371769262 ^ -371762530),
            Text(-1951294378 ^ -1951299916),
            Text(649946265 ^ 649952811),
            Text(-1555683618 ^ -1555678080),
            Text(-1612125728 ^ -1612123186),
            Text(136517628 ^ 136514952),
            Text(-1612125728 ^ -1612128312),
            Text(-1227216925 ^ -1227211085),
            Text(-455327446 ^ -455320794),
            Text(unchecked(-392512513 + 1865958121) ^ 1473439716),
            Text(1111207527 >> 3 ^ 138899286),
            Text(~-1876863996 ^ 1876865431),
            Text(-1562532477 ^ -1562525935),
            Text(1935349115 ^ 1935347697),
            Text(941272533 ^ 941274865),
            Text(1626442651 ^ 1626443941),
            Text(~1498605911 ^ -1498608226),
            Text(1208552008 >> 6 ^ 18890067),
            Text(1049041947 >> 4 ^ 65562711),
            Text(29138095 >> 3 ^ 3639839)
        };

        /// <summary>
        /// Names that IsHeadingRole accepts. IsHeadingLevel tests the output of ResolveCustomRole,
        /// so an entry here that is absent from StandardRoles can never match an element.
        /// </summary>
        private static readonly HashSet<string> HeadingRoles = new HashSet<string>
        {
            Text(453850986 ^ 453848588),
            Text(285057297 ^ 285064017),
            Text(-342315291 ^ -342312961),
            Text(-2110931510 ^ -2110937236),
            Text(1396435778 ^ 1396437534),
            Text(453850986 ^ 453848658),
            Text(-1612125728 ^ -1612120198),
            Text(unchecked(-227892065 - -114470696) ^ -113423841),
            Text(-637775386 ^ -637776898),
            Text(-342819732 ^ -342825440)
        };

        /// <summary>
        /// Names that IsBlockRole accepts; IsBlockLevel checks an element's resolved role against
        /// them.
        /// </summary>
        private static readonly HashSet<string> BlockRoles = new HashSet<string>
        {
            Text(550638584 ^ 550640848),
            Text(2035183658 ^ 2035181954),
            Text(848741205 ^ 848747237),
            Text(-343163743 ^ -343169767),
            Text(1107297372 ^ 1107303836),
            Text(-1979610170 >> 4 ^ -123731596),
            Text(unchecked(-(1767453179)) ^ -1767450667),
            Text(-1562532477 ^ -1562525767),
            Text(-1555683618 ^ -1555677384),
            Text(unchecked(994512607 + 118193772) ^ 1112708685),
            Text(-616501782 ^ -2056144707 ^ 1580290025)
        };

        /// <summary>
        /// Names that IsInlineRole accepts; IsInlineLevel checks an element's resolved role against
        /// them.
        /// </summary>
        private static readonly HashSet<string> InlineRoles = new HashSet<string>
        {
            Text(-1589474483 ^ -1589472769),
            Text(1935349115 ^ 1935347493),
            Text(29138095 >> 3 ^ 3639739),
            Text(-1121244941 >> 6 ^ -17516841),
            Text(~591096689 ^ -591093082),
            Text(unchecked(-(836421526)) ^ -836427462),
            Text(-1562532477 ^ -1562525809),
            Text(unchecked(214922526 - -1828420039) ^ 2043344873),
            Text(1115821153 ^ -919045760 ^ -1950713989),
            Text(1107297372 ^ 1107304312),
            Text(-1006953202 ^ -1006958750),
            Text(-1674534258 ^ -1674528740),
            Text(848741205 ^ 848746975),
            Text(1396435778 ^ 1396437116),
            Text(~-1876863996 ^ 1876865229)
        };

        /// <summary>
        /// Names that IsSpanRole accepts; IsSpanLevel checks an element's resolved role against
        /// them.
        /// </summary>
        private static readonly HashSet<string> SpanRoles = new HashSet<string>
        {
            Text(1107297372 ^ 1107303718),
            Text(-1338279430 ^ -1338285972),
            Text(1333553874 ^ 1333556056)
        };

        /// <summary>
        /// Read only through IsNonContentRole, which takes a raw string. Unlike the other sets, it
        /// has no element-level wrapper here, so the caller decides whether to resolve an element's
        /// role first.
        /// </summary>
        private static readonly HashSet<string> NonContentRoles = new HashSet<string>
        {
            Text(-1338279430 ^ -1338285316),
            Text(unchecked(-(-952583019)) ^ 952588757),
            Text(1107297372 ^ 1107304256),
            Text(unchecked(1399948831 - 1091270228) ^ 308679987),
            Text(-455327446 ^ -455320602),
            Text(unchecked(-(-1471515619)) ^ 1471516929),
            Text(1111207527 >> 3 ^ 138898474),
            Text(unchecked(-(2041915372)) ^ -2041920882),
            Text(-1189049083 ^ -1189046751)
        };

        /// <summary>
        /// Names that IsListRole accepts; IsListLevel checks an element's resolved role against
        /// them.
        /// </summary>
        private static readonly HashSet<string> ListRoles = new HashSet<string>
        {
            Text(1583053887 >> 2 ^ 395759655),
            Text(unchecked(-1781942620 + -2092978412) ^ 420051984),
            Text(1208552008 >> 6 ^ 18890137),
            Text(~-1876863996 ^ 1876865603),
            Text(-1951294378 ^ -1951300202),
            Text(unchecked(-227892065 - -114470696) ^ -113423857),
            Text(379899479 ^ 379901831),
            Text(unchecked(-(2028107112)) ^ -2028105566)
        };

        /// <summary>
        /// Fetches a string by integer key through ResourceKeys.StringLookup.GetMessage. Each
        /// comparison below is against whatever the lookup returns for that key.
        /// </summary>
        private static string Text(int key)
        {
            return ResourceKeys.StringLookup.GetMessage(key);
        }

        #region Roles

        /// <summary>
        /// Runs ResolveRoleMapping and keeps the result only if it is in StandardRoles. It gives
        /// null when the type is not standard and its map chain does not reach a standard name, or
        /// when the chain cycles. The *Level tests, HasSpecialRole, FindAncestorWithRole and the
        /// table methods all treat this null as "no recognised role".
        /// </summary>
        public static string ResolveCustomRole(IStructureElement element, RoleEntry roleMap)
        {
            string role = ResolveRoleMapping(element, roleMap);
            if (!IsStandardRole(role))
            {
                return null;
            }
            return role;
        }

        /// <summary>
        /// Starts from the element's own structure type. It returns that type unchanged when it is
        /// already standard, when there is no role map, or when the map has no entry for it.
        /// Otherwise it follows the map one link at a time until it reaches a standard name, a name
        /// with no entry, a name mapped to itself, or a name already visited. Example: with A→B and
        /// B→C, where C is standard, it returns C. With A→B and B→A it returns A, because A is
        /// already in visited; that non-standard result is what ResolveCustomRole turns into null.
        /// </summary>
        public static string ResolveRoleMapping(IStructureElement element, RoleEntry roleMap)
        {
            string role = element.GetStructureType();
            if (IsStandardRole(role))
            {
                return role;
            }
            if (roleMap == null)
            {
                return role;
            }
            // The map is read once; every later lookup in the walk goes through this same
            // dictionary instance.
            Dictionary<string, string> map = roleMap.GetRoleMap();
            if (!map.ContainsKey(role))
            {
                return role;
            }
            string mapped = map[role];
            // Seeding visited with the starting type lets a chain that leads back to it end,
            // instead of looping forever.
            HashSet<string> visited = new HashSet<string> { role };
            while (!IsStandardRole(mapped) && map.ContainsKey(mapped) && visited.Add(mapped))
            {
                string next = map[mapped];
                // A name mapped to itself ends the walk here. The visited check would end it one
                // pass later with the same result.
                if (string.Equals(next, mapped, StringComparison.Ordinal))
                {
                    return mapped;
                }
                mapped = next;
            }
            return mapped;
        }

        /// <summary>
        /// Gives the same answer as HasSpecialRole for the same arguments.
        /// </summary>
        public static bool IsCustomRole(StructureElement element, RoleEntry roleMap) => HasSpecialRole(element, roleMap);

        /// <summary>
        /// True only when the element's resolved standard role is one of six fixed names fetched
        /// through Text. An element whose role resolves to nothing standard is never counted.
        /// </summary>
        public static bool HasSpecialRole(StructureElement element, RoleEntry roleMap)
        {
            string role = ResolveCustomRole(element, roleMap);
            if (role == null)
            {
                return false;
            }
            return string.Equals(role, Text(-1121244941 >> 6 ^ -17517301), StringComparison.Ordinal)
                || string.Equals(role, Text(-1824035525 ^ -1824033653), StringComparison.Ordinal)
                || string.Equals(role, Text(-1121244941 >> 6 ^ -17517285), StringComparison.Ordinal)
                || string.Equals(role, Text(1583053887 >> 2 ^ 395757263), StringComparison.Ordinal)
                || string.Equals(role, Text(-607174456 ^ -607168256), StringComparison.Ordinal)
                || string.Equals(role, Text(unchecked(-1975348383 - 1975648920) ^ 343968025), StringComparison.Ordinal);
        }

        /// <summary>
        /// Returns a role name that matches the IsValidRoleName pattern, or null when the element's
        /// own type is already standard. A non-standard type that matches the pattern is returned
        /// as is, without consulting the map. Otherwise the method walks the map from the first
        /// mapped name and keeps the last name on the chain that matches. Example: with X→Y, Y→Z
        /// and no entry for Z, the result is Z if Z matches, else Y if Y matches, else null.
        /// </summary>
        public static string ResolveStandardRole(StructureElement element, RoleEntry roleMap)
        {
            if (element == null)
            {
                throw new ArgumentNullException(Text(-176909953 << 5 ^ -1366113690));
            }
            // The element's own type is what gets tested against the standard set and the pattern;
            // the map is only a fallback.
            string role = element.GetStructureType();
            if (IsStandardRole(role))
            {
                return null;
            }
            if (IsValidRoleName(role))
            {
                return role;
            }
            if (roleMap == null)
            {
                return null;
            }
            Dictionary<string, string> map = roleMap.GetRoleMap();
            if (!map.ContainsKey(role))
            {
                return null;
            }
            string first = map[role];
            string mapped = first;
            // The first mapped name is a candidate even when the loop below never runs, for
            // example when Y has no entry of its own.
            string result = IsValidRoleName(mapped) ? mapped : null;
            HashSet<string> visited = new HashSet<string>();
            while (map.ContainsKey(mapped))
            {
                // The walk returns null, discarding any candidate found so far, when the chain
                // comes back to the first mapped name or repeats a name it has already stepped to.
                // For X→Y, Y→X it returns null even if X matched the pattern on the way.
                if (string.Equals(map[mapped], first, StringComparison.Ordinal) || !visited.Add(map[mapped]))
                {
                    return null;
                }
                mapped = map[mapped];
                if (IsValidRoleName(mapped))
                {
                    result = mapped;
                }
            }
            return result;
        }

        /// <summary>
        /// Tests the role against a regular expression fetched through Text. Regex.Match accepts a
        /// match anywhere in the string unless the pattern itself is anchored, and it throws
        /// ArgumentNullException for a null role.
        /// </summary>
        public static bool IsValidRoleName(string role)
        {
            Match match = Regex.Match(role, Text(unchecked(1568797846 - -703071110) ^ -2023156348));
            return match.Success;
        }

        /// <summary>
        /// Resolves the role first, so an element whose custom type maps to a block name counts as
        /// block level. A role that does not resolve gives false.
        /// </summary>
        public static bool IsBlockLevel(StructureElement element, RoleEntry roleMap)
        {
            string role = ResolveCustomRole(element, roleMap);
            return role != null && IsBlockRole(role);
        }

        /// <summary>
        /// Same pattern as IsBlockLevel, tested against InlineRoles.
        /// </summary>
        public static bool IsInlineLevel(StructureElement element, RoleEntry roleMap)
        {
            string role = ResolveCustomRole(element, roleMap);
            return role != null && IsInlineRole(role);
        }

        /// <summary>
        /// Same pattern as IsBlockLevel, tested against ListRoles.
        /// </summary>
        public static bool IsListLevel(StructureElement element, RoleEntry roleMap)
        {
            string role = ResolveCustomRole(element, roleMap);
            return role != null && IsListRole(role);
        }

        /// <summary>
        /// Same pattern as IsBlockLevel, tested against HeadingRoles.
        /// </summary>
        public static bool IsHeadingLevel(StructureElement element, RoleEntry roleMap)
        {
            string role = ResolveCustomRole(element, roleMap);
            return role != null && IsHeadingRole(role);
        }

        /// <summary>
        /// Same pattern as IsBlockLevel, tested against SpanRoles.
        /// </summary>
        public static bool IsSpanLevel(StructureElement element, RoleEntry roleMap)
        {
            string role = ResolveCustomRole(element, roleMap);
            return role != null && IsSpanRole(role);
        }

        /// <summary>
        /// Raw-string test with no role mapping; pass a resolved role when an element's custom type
        /// should count. The sets use the default string comparer, so membership is ordinal and
        /// case-sensitive, and a null role is simply not found.
        /// </summary>
        public static bool IsBlockRole(string role)
        {
            return BlockRoles.Contains(role);
        }

        public static bool IsHeadingRole(string role)
        {
            return HeadingRoles.Contains(role);
        }

        public static bool IsInlineRole(string role)
        {
            return InlineRoles.Contains(role);
        }

        public static bool IsSpanRole(string role)
        {
            return SpanRoles.Contains(role);
        }

        /// <summary>
        /// This set also gates ResolveRoleMapping and ResolveCustomRole, so changing its contents
        /// changes every role-based query in the class.
        /// </summary>
        public static bool IsStandardRole(string role)
        {
            return StandardRoles.Contains(role);
        }

        public static bool IsNonContentRole(string role)
        {
            return NonContentRoles.Contains(role);
        }

        public static bool IsListRole(string role)
        {
            return ListRoles.Contains(role);
        }

        #endregion

        #region Text

        /// <summary>
        /// Builds an element's text by walking its kids in order. Nested elements add their own
        /// text recursively. Content references add the UnicodeText of the node they point to. Kids
        /// of any other kind, such as annotations, add nothing. The result starts as an empty
        /// string and stays non-null even when no kid carries text.
        /// </summary>
        public static string GetTextContent(StructureElement element)
        {
            string text = string.Empty;
            foreach (IPageElement kid in element.Kids)
            {
                if (kid.IsSpan())
                {
                    StructureElement child = kid as StructureElement;
                    text += GetTextContent(child);
                }
                else if (kid.IsBlock())
                {
                    ContentItemReference reference = kid as ContentItemReference;
                    // A new PdfDocument wrapper is built for every referenced kid. The page comes
                    // from the reference's own Page or, when that is null, from the element's
                    // Page, and its Index selects the entry in document.Pages.
                    PdfDocuments.PdfDocument document = new PdfDocuments.PdfDocument(element.Document);
                    IPageNode page = document.Pages[(reference.Page ?? element.Page).Index];
                    ObjectReferences.IObjectReference objects = page.GetKeyObject();
                    IContentNode node = objects.GetObjectByRef(reference);
                    // A reference whose object cannot be found appends null, which string
                    // concatenation treats as empty, so that content is skipped without an error.
                    text += node != null ? node.UnicodeText : null;
                }
            }
            return text;
        }

        #endregion

        #region Navigation

        /// <summary>
        /// Climbs past every ancestor whose mapped role equals one fixed name and returns the first
        /// ancestor with any other role. ResolveRoleMapping is used here, not ResolveCustomRole, so
        /// an unmapped custom role also stops the climb. The method returns null when the climb
        /// reaches the tree root (a PageContent) or a parent that is not a structure element.
        /// </summary>
        public static StructureElement FindOwningTable(StructureElement element, RoleEntry roleMap)
        {
            if (element == null)
            {
                throw new ArgumentNullException(Text(unchecked(1029908452 + 410105151) ^ 1439969445));
            }
            PageTreeNodes.IPageNode parent = element.Parent;
            StructureElement parentElement = parent as StructureElement;
            while (parentElement != null
                && string.Equals(ResolveRoleMapping(parentElement, roleMap), Text(1801346859 ^ 1801340211), StringComparison.Ordinal))
            {
                parent = parentElement.Parent;
                parentElement = parent as StructureElement;
            }
            // A parent that is neither a PageContent nor a structure element also ends as null
            // through the as cast below.
            if (parent is PageContent)
            {
                return null;
            }
            return parent as StructureElement;
        }

        /// <summary>
        /// Returns the first kid, in document order, whose mapped role is not one fixed see-through
        /// name, descending depth-first into kids that carry that name. The search returns null at
        /// the first kid that is not a structure element, even if later kids would qualify.
        /// Example: with kids [G(kids: [P]), Q], where G has the see-through name, the result is P;
        /// if G had no kids the search would move on and return Q.
        /// </summary>
        public static StructureElement FindFirstDescendantElement(StructureElement element, RoleEntry roleMap)
        {
            if (element == null)
            {
                throw new ArgumentNullException(Text(-1562532477 ^ -1562556411));
            }
            // An element with no kids has no descendant to offer; the see-through parent's caller
            // then moves on to the next sibling.
            if (element.Kids.Count == 0)
            {
                return null;
            }
            foreach (IPageElement kid in element.Kids)
            {
                StructureElement child = kid as StructureElement;
                if (child == null)
                {
                    return null;
                }
                if (!string.Equals(ResolveRoleMapping(child, roleMap), Text(-342819732 ^ -342825356), StringComparison.Ordinal))
                {
                    return child;
                }
                StructureElement descendant = FindFirstDescendantElement(child, roleMap);
                if (descendant != null)
                {
                    return descendant;
                }
            }
            return null;
        }

        /// <summary>
        /// Finds the next element after this one among its parent's kids. It skips non-element kids
        /// and replaces any sibling with a fixed see-through role by that sibling's first real
        /// descendant. At the tree root, running out of kids gives null. Under an element parent
        /// with a fixed see-through role, running out of kids makes the search continue from the
        /// parent's own position, so a wrapper's end does not hide the siblings that follow it.
        /// </summary>
        public static StructureElement FindNextSiblingElement(StructureElement element, RoleEntry roleMap)
        {
            if (element == null)
            {
                throw new ArgumentNullException(Text(1387332868 << 2 ^ 1254422934));
            }
            PageTreeNodes.IPageNode parent = element.Parent;
            if (parent is PageContent)
            {
                PageContent content = (PageContent)element.Parent;
                // IndexOf gives this element's position in the root's kids, and the scan starts
                // just after it.
                int index = content.Kids.IndexOf(element);
                for (int i = index + 1; i < content.Kids.Count; i++)
                {
                    IPageElement kid = content.Kids[i];
                    if (kid.IsSpan())
                    {
                        StructureElement sibling = (StructureElement)kid;
                        // A see-through sibling with no real descendant yields null, and the loop
                        // goes on to the next kid instead of stopping.
                        if (string.Equals(ResolveRoleMapping(sibling, roleMap), Text(-1025251250 ^ -1025248682), StringComparison.Ordinal))
                        {
                            sibling = FindFirstDescendantElement(sibling, roleMap);
                        }
                        if (sibling != null)
                        {
                            return sibling;
                        }
                    }
                }
            }
            else
            {
                StructureElement parentElement = (StructureElement)parent;
                // Whether to climb is decided before scanning, from the parent's mapped role.
                bool isGrouping = string.Equals(ResolveRoleMapping(parentElement, roleMap), Text(1567822310 ^ 1567820798), StringComparison.Ordinal);
                int index = parentElement.Kids.IndexOf(element);
                StructureElement sibling = FindNextSiblingIn(parentElement, index, roleMap);
                if (sibling == null && isGrouping)
                {
                    // Each recursion moves one level up, so it ends at the first ancestor that is
                    // not see-through or at the root.
                    return FindNextSiblingElement(parentElement, roleMap);
                }
                return sibling;
            }
            return null;
        }

        /// <summary>
        /// Forward scan over an element parent's kids, starting after index. It does not climb;
        /// FindNextSiblingElement handles that.
        /// </summary>
        private static StructureElement FindNextSiblingIn(StructureElement parent, int index, RoleEntry roleMap)
        {
            for (int i = index + 1; i < parent.Kids.Count; i++)
            {
                IPageElement kid = parent.Kids[i];
                if (kid.IsSpan())
                {
                    StructureElement sibling = (StructureElement)kid;
                    if (string.Equals(ResolveRoleMapping(sibling, roleMap), Text(550638584 ^ 550636000), StringComparison.Ordinal))
                    {
                        sibling = FindFirstDescendantElement(sibling, roleMap);
                    }
                    if (sibling != null)
                    {
                        return sibling;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Variant of FindNextSiblingElement that starts after a caller-supplied index instead of
        /// the element's own position, and reports the match position through foundIndex (-1 when
        /// nothing is found). Under an element parent with a fixed see-through role, it climbs by
        /// finding the parent's index in the grandparent and calling itself with that index. Under
        /// any other element parent it returns whatever FindNextSiblingInAt gives. The index is
        /// applied to the parent's kids, so the element argument mainly selects which parent to
        /// scan.
        /// </summary>
        public static StructureElement FindNextSiblingAt(int index, StructureElement element, RoleEntry roleMap, out int foundIndex)
        {
            if (element == null)
            {
                throw new ArgumentNullException(Text(-1612125728 ^ -1612184474));
            }
            PageTreeNodes.IPageNode parent = element.Parent;
            if (parent is PageContent)
            {
                PageContent content = (PageContent)element.Parent;
                for (int i = index + 1; i < content.Kids.Count; i++)
                {
                    IPageElement kid = content.Kids[i];
                    if (kid.IsSpan())
                    {
                        StructureElement sibling = (StructureElement)kid;
                        if (string.Equals(ResolveRoleMapping(sibling, roleMap), Text(-1498671062 ^ -1498676686), StringComparison.Ordinal))
                        {
                            sibling = FindFirstDescendantElement(sibling, roleMap);
                            // At the root, a hit reached through a see-through sibling reports 0,
                            // while a direct hit reports its kid position i.
                            foundIndex = sibling != null ? 0 : -1;
                        }
                        else
                        {
                            foundIndex = i;
                        }
                        if (sibling != null)
                        {
                            return sibling;
                        }
                    }
                }
            }
            else
            {
                StructureElement parentElement = (StructureElement)parent;
                if (string.Equals(ResolveRoleMapping(parentElement, roleMap), Text(2076390308 ^ 2076387772), StringComparison.Ordinal))
                {
                    int siblingIndex;
                    StructureElement sibling = FindNextSiblingInAt(parentElement, index, roleMap, out siblingIndex);
                    if (sibling == null)
                    {
                        // The grandparent is cast to StructureElement whenever it is not a
                        // PageContent, so this path expects the parent to sit under one of those
                        // two types.
                        PageTreeNodes.IPageNode grandParent = parentElement.Parent;
                        int parentIndex = grandParent is PageContent
                            ? ((PageContent)grandParent).Kids.IndexOf(parentElement)
                            : ((StructureElement)grandParent).Kids.IndexOf(parentElement);
                        return FindNextSiblingAt(parentIndex, parentElement, roleMap, out foundIndex);
                    }
                    foundIndex = siblingIndex;
                    return sibling;
                }
                return FindNextSiblingInAt(parentElement, index, roleMap, out foundIndex);
            }
            foundIndex = -1;
            return null;
        }

        /// <summary>
        /// Like FindNextSiblingIn, but also returns the kid position of the hit. When the hit comes
        /// through a see-through sibling, foundIndex is that sibling's position, not the
        /// descendant's.
        /// </summary>
        private static StructureElement FindNextSiblingInAt(StructureElement parent, int index, RoleEntry roleMap, out int foundIndex)
        {
            for (int i = index + 1; i < parent.Kids.Count; i++)
            {
                IPageElement kid = parent.Kids[i];
                if (kid.IsSpan())
                {
                    StructureElement sibling = (StructureElement)kid;
                    if (string.Equals(ResolveRoleMapping(sibling, roleMap), Text(550638584 ^ 550636000), StringComparison.Ordinal))
                    {
                        sibling = FindFirstDescendantElement(sibling, roleMap);
                    }
                    if (sibling != null)
                    {
                        foundIndex = i;
                        return sibling;
                    }
                }
            }
            foundIndex = -1;
            return null;
        }

        /// <summary>
        /// Mirror of FindNextSiblingElement: scans backwards from the element's position and, for a
        /// see-through sibling, takes its last real descendant through FindLastDescendantElement.
        /// When nothing precedes the element inside a see-through parent, it climbs out of that
        /// parent.
        /// </summary>
        public static StructureElement FindPreviousSiblingElement(StructureElement element, RoleEntry roleMap)
        {
            if (element == null)
            {
                throw new ArgumentNullException(Text(-476812326 ^ -476805540));
            }
            PageTreeNodes.IPageNode parent = element.Parent;
            if (parent is PageContent)
            {
                PageContent content = (PageContent)element.Parent;
                int index = content.Kids.IndexOf(element);
                // The scan runs down to index 0 inclusive. For the first kid, index - 1 is -1, so
                // the body never runs and the result is null.
                for (int i = index - 1; i >= 0; i--)
                {
                    IPageElement kid = content.Kids[i];
                    if (kid.IsSpan())
                    {
                        StructureElement sibling = (StructureElement)kid;
                        if (string.Equals(ResolveRoleMapping(sibling, roleMap), Text(unchecked(459544281 - -136496777) ^ 596035450), StringComparison.Ordinal))
                        {
                            sibling = FindLastDescendantElement(sibling, roleMap);
                        }
                        if (sibling != null)
                        {
                            return sibling;
                        }
                    }
                }
            }
            else
            {
                StructureElement parentElement = (StructureElement)parent;
                // Whether to climb is decided from the parent's mapped role before scanning, as in
                // the forward search.
                bool isGrouping = string.Equals(ResolveRoleMapping(parentElement, roleMap), Text(-688671256 ^ -688672784), StringComparison.Ordinal);
                int index = parentElement.Kids.IndexOf(element);
                StructureElement sibling = FindPreviousSiblingIn(parentElement, index, roleMap);
                if (sibling == null && isGrouping)
                {
                    return FindPreviousSiblingElement(parentElement, roleMap);
                }
                return sibling;
            }
            return null;
        }

        /// <summary>
        /// Backward scan over an element parent's kids, starting before index. It does not climb;
        /// FindPreviousSiblingElement handles that.
        /// </summary>
        private static StructureElement FindPreviousSiblingIn(StructureElement parent, int index, RoleEntry roleMap)
        {
            for (int i = index - 1; i >= 0; i--)
            {
                IPageElement kid = parent.Kids[i];
                if (kid.IsSpan())
                {
                    StructureElement sibling = (StructureElement)kid;
                    if (string.Equals(ResolveRoleMapping(sibling, roleMap), Text(754070996 ^ 754069452), StringComparison.Ordinal))
                    {
                        sibling = FindLastDescendantElement(sibling, roleMap);
                    }
                    if (sibling != null)
                    {
                        return sibling;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Mirror of FindFirstDescendantElement, taking kids from last to first. The first
        /// non-element kid met from the end stops the search with null.
        /// </summary>
        public static StructureElement FindLastDescendantElement(StructureElement element, RoleEntry roleMap)
        {
            if (element == null)
            {
                throw new ArgumentNullException(Text(unchecked(-(1376176299)) ^ -1376134445));
            }
            if (element.Kids.Count == 0)
            {
                return null;
            }
            for (int i = element.Kids.Count - 1; i >= 0; i--)
            {
                StructureElement child = element.Kids[i] as StructureElement;
                if (child == null)
                {
                    return null;
                }
                if (!string.Equals(ResolveRoleMapping(child, roleMap), Text(-1854302880 ^ -1854304392), StringComparison.Ordinal))
                {
                    return child;
                }
                StructureElement descendant = FindLastDescendantElement(child, roleMap);
                if (descendant != null)
                {
                    return descendant;
                }
            }
            return null;
        }

        /// <summary>
        /// True when following Parent links through structure elements reaches one whose parent is
        /// a PageContent. The element itself counts, so a top-level element gives true. A null
        /// element, or a chain that reaches a parent of another type, gives false.
        /// </summary>
        public static bool HasTreeRootAncestor(StructureElement element)
        {
            for (StructureElement current = element; current != null; current = current.Parent as StructureElement)
            {
                if (current.Parent is PageContent)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Walks up from the parent and returns the nearest ancestor whose resolved standard role
        /// equals role exactly; the element itself is not tested. ResolveCustomRole yields only
        /// standard names or null, so a custom name never matches, and a null role matches the
        /// first ancestor whose role does not resolve. The walk stops at the first parent that is
        /// not a structure element.
        /// </summary>
        public static StructureElement FindAncestorWithRole(StructureElement element, string role, RoleEntry roleMap)
        {
            PageTreeNodes.IPageNode current = element.Parent;
            while (current != null)
            {
                StructureElement ancestor = current as StructureElement;
                if (ancestor == null)
                {
                    break;
                }
                string ancestorRole = ResolveCustomRole(ancestor, roleMap);
                if (string.Equals(role, ancestorRole, StringComparison.Ordinal))
                {
                    return ancestor;
                }
                current = ancestor.Parent;
            }
            return null;
        }

        #endregion

        #region Pages

        /// <summary>
        /// Collects the distinct page indices touched by the element's subtree. Only content
        /// references and annotations that carry their own Page are counted; those without one are
        /// left out rather than falling back to the element's page. The HashSet removes duplicates,
        /// and the array order is not guaranteed to be sorted.
        /// </summary>
        public static int[] GetPageIndices(StructureElement element)
        {
            HashSet<int> pages = new HashSet<int>();
            CollectPageIndices(element, pages);
            return pages.ToArray();
        }

        /// <summary>
        /// Adds into the caller's shared set, so nested elements at any depth fill the same
        /// collection.
        /// </summary>
        private static void CollectPageIndices(StructureElement element, HashSet<int> pages)
        {
            foreach (IPageElement kid in element.Kids)
            {
                if (kid.IsSpan())
                {
                    CollectPageIndices(kid as StructureElement, pages);
                }
                else if (kid.IsBlock())
                {
                    ContentItemReference reference = (ContentItemReference)kid;
                    if (reference.Page != null)
                    {
                        pages.Add(reference.Page.Index);
                    }
                }
                else if (kid.IsInline())
                {
                    AnnotationHolder annotation = (AnnotationHolder)kid;
                    if (annotation.Page != null)
                    {
                        pages.Add(annotation.Page.Index);
                    }
                }
            }
        }

        /// <summary>
        /// Depth-first, document-order search for the first explicit page index in the subtree.
        /// Nested elements are searched fully before later siblings. -1 means no kid anywhere
        /// carries a page, because there is no fallback to the element's own Page.
        /// </summary>
        public static int FindFirstPageIndex(StructureElement element)
        {
            foreach (IPageElement kid in element.Kids)
            {
                if (kid.IsSpan())
                {
                    int index = FindFirstPageIndex(kid as StructureElement);
                    if (index > -1)
                    {
                        return index;
                    }
                }
                else if (kid.IsBlock())
                {
                    ContentItemReference reference = (ContentItemReference)kid;
                    if (reference.Page != null)
                    {
                        return reference.Page.Index;
                    }
                }
                else if (kid.IsInline())
                {
                    AnnotationHolder annotation = (AnnotationHolder)kid;
                    if (annotation.Page != null)
                    {
                        return annotation.Page.Index;
                    }
                }
            }
            return -1;
        }

        /// <summary>
        /// Takes the first explicit page from FindFirstPageIndex and checks that every kid in the
        /// subtree lands on that page; kids without a page are counted on their element's page.
        /// Example: if no kid has its own page, the reference index is -1, so a content reference
        /// falls back to element.Page, fails the comparison, and the result is false. An element
        /// with no kids gives true.
        /// </summary>
        public static bool IsOnSinglePage(StructureElement element)
        {
            if (element == null)
            {
                throw new ArgumentNullException(Text(-201044978 ^ -201023028));
            }
            int pageIndex = FindFirstPageIndex(element);
            foreach (IPageElement kid in element.Kids)
            {
                if (kid.IsSpan())
                {
                    if (!AreAllOnPage((StructureElement)kid, pageIndex))
                    {
                        return false;
                    }
                }
                else if (kid.IsBlock())
                {
                    ContentItemReference reference = (ContentItemReference)kid;
                    // A reference without a page is compared using the element's page instead.
                    if (pageIndex != (reference.Page ?? element.Page).Index)
                    {
                        return false;
                    }
                }
                else if (kid.IsInline())
                {
                    AnnotationHolder annotation = (AnnotationHolder)kid;
                    int annotationPage;
                    if (annotation.Page != null)
                    {
                        annotationPage = annotation.Page.Index;
                    }
                    else if (element.Page != null)
                    {
                        annotationPage = element.Page.Index;
                    }
                    else
                    {
                        // An annotation with no page on either itself or the element cannot be
                        // placed at all, so it raises a DecodeException instead of counting as a
                        // mismatch.
                        throw new DecodeException(Text(unchecked(-(-952583019)) ^ 952595937));
                    }
                    if (pageIndex != annotationPage)
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Recursive half of IsOnSinglePage. Here the fallback page is the nested element's own
        /// Page, not the top element's. A kid with no page on either side raises a DecodeException.
        /// </summary>
        private static bool AreAllOnPage(StructureElement element, int pageIndex)
        {
            foreach (IPageElement kid in element.Kids)
            {
                if (kid.IsSpan())
                {
                    if (!AreAllOnPage((StructureElement)kid, pageIndex))
                    {
                        return false;
                    }
                }
                else if (kid.IsInline())
                {
                    AnnotationHolder annotation = (AnnotationHolder)kid;
                    KeyTypes.KeyValue page = annotation.Page ?? element.Page;
                    if (page == null)
                    {
                        throw new DecodeException(Text(unchecked(-(836421526)) ^ -836432254));
                    }
                    if (pageIndex != page.Index)
                    {
                        return false;
                    }
                }
                else if (kid.IsBlock())
                {
                    ContentItemReference reference = (ContentItemReference)kid;
                    PageObject page = reference.Page ?? element.Page;
                    if (page == null)
                    {
                        throw new DecodeException(Text(-1025251250 ^ -1025253722));
                    }
                    if (pageIndex != page.Index)
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        #endregion

        #region Bounds

        /// <summary>
        /// Unions the rectangles of everything in the subtree that lies on pageIndex: nested
        /// elements recursively, content references through the node that ResolveObjectAttributes
        /// returns, and annotations through their dictionary's rectangle. It returns null when
        /// nothing in the subtree is on that page, so callers must handle null.
        /// </summary>
        public static Rectangle2 GetElementBounds(StructureElement element, int pageIndex, IDocument document)
        {
            if (element == null)
            {
                throw new ArgumentNullException(Text(2035183658 ^ 2035195340));
            }
            Rectangle2 bounds = null;
            foreach (IPageElement kid in element.Kids)
            {
                if (kid.IsSpan())
                {
                    Rectangle2 childBounds = GetElementBounds(kid as StructureElement, pageIndex, document);
                    if (childBounds != null)
                    {
                        // The child's box is united with the running box; passing the same running
                        // box to CombineBounds again leaves the result unchanged, since the union
                        // already contains it.
                        bounds = CombineBounds(UnionBounds(bounds, childBounds), bounds);
                    }
                }
                else if (kid.IsBlock())
                {
                    ContentItemReference reference = (ContentItemReference)kid;
                    // A reference without a page is taken to be on the element's page when
                    // matching pageIndex.
                    if ((reference.Page ?? element.Page).Index == pageIndex)
                    {
                        IContentNode node = ResolveObjectAttributes(reference, document);
                        if (node != null)
                        {
                            // A node's bounding box is preferred. GetBounds is used only when
                            // there is no bounding box, and a node with neither adds nothing.
                            if (node.GetBoundingBox() != null)
                            {
                                bounds = CombineBounds(node.GetBoundingBox(), bounds);
                            }
                            else if (node.GetBounds() != null)
                            {
                                bounds = CombineBounds(UnionBounds(node.GetBounds().ToRectangle(), bounds), bounds);
                            }
                        }
                    }
                }
                else if (kid.IsInline())
                {
                    AnnotationHolder annotation = (AnnotationHolder)kid;
                    int annotationPage;
                    if (annotation.Page != null)
                    {
                        annotationPage = annotation.Page.Index;
                    }
                    else
                    {
                        // An annotation without its own page takes its parent element's page. The
                        // parent is cast to StructureElement, so an annotation under anything else
                        // throws here.
                        StructureElement owner = (StructureElement)annotation.Parent;
                        annotationPage = owner.Page.Index;
                    }
                    if (pageIndex == annotationPage)
                    {
                        // An annotation whose GetAnnotation or GetRect is not implemented
                        // contributes no rectangle, and the rest of the subtree is still measured.
                        try
                        {
                            AnnotationDictionary dictionary = annotation.GetAnnotation() as AnnotationDictionary;
                            if (dictionary != null)
                            {
                                bounds = CombineBounds(new Rectangle2(dictionary.GetRect()), bounds);
                            }
                        }
                        catch (NotImplementedException)
                        {
                        }
                    }
                }
            }
            return bounds;
        }

        /// <summary>
        /// Finds the content node a reference points at. A reference owned by a stream is looked up
        /// by ID in the object table of a StructObjectWrapper built around that stream; an owner
        /// that is not a ContentStream2 throws NotSupportedException. Otherwise the node is looked
        /// up by ID among the objects of the chosen document page.
        /// </summary>
        public static IContentNode ResolveObjectAttributes(ContentItemReference reference, IDocument document)
        {
            if (reference == null)
            {
                throw new ArgumentNullException(Text(1263127 ^ 1289209));
            }
            if (document == null)
            {
                throw new ArgumentNullException(Text(-834504734 ^ -834495974));
            }
            if (reference.GetStreamOwner() != null)
            {
                ContentStream2 stream = reference.GetStreamOwner() as ContentStream2;
                if (stream != null)
                {
                    StructObjectWrapper wrapper = new StructObjectWrapper(stream);
                    ObjectIdTable table = wrapper.GetObjectTable();
                    return table.GetObjectAt(reference.ID);
                }
                throw new NotSupportedException(Text(1188957657 ^ 1189006555));
            }
            // A reference without a page of its own is on its element's page.
            IPageNode page = document.Pages[(reference.Page ?? (reference.Parent as StructureElement)?.Page).Index];
            ObjectReferences.IObjectReference objects = page.GetKeyObject();
            return objects.GetObjectAt(reference.ID);
        }

        /// <summary>
        /// Returns the smallest rectangle covering both inputs. With one input null it returns the
        /// other as is; with both null it returns null. Example: (0, 0, 10, 10) and (5, -2, 20, 8),
        /// read as left, bottom, right, top, give (0, -2, 20, 10).
        /// </summary>
        private static Rectangle2 CombineBounds(Rectangle2 first, Rectangle2 second)
        {
            if (first == null && second == null)
            {
                return null;
            }
            if (first == null)
            {
                return second;
            }
            if (second == null)
            {
                return first;
            }
            return new Rectangle2(
                Math.Min(first.GetLeft(), second.GetLeft()),
                Math.Min(first.GetBottom(), second.GetBottom()),
                Math.Max(first.GetRight(), second.GetRight()),
                Math.Max(first.GetTop(), second.GetTop()));
        }

        /// <summary>
        /// Same covering rectangle as CombineBounds, built from locals in left, bottom, right, top
        /// order. With both inputs null it returns null through the first check.
        /// </summary>
        private static Rectangle2 UnionBounds(Rectangle2 first, Rectangle2 second)
        {
            if (first == null)
            {
                return second;
            }
            if (second == null)
            {
                return first;
            }
            double left = Math.Min(first.GetLeft(), second.GetLeft());
            double bottom = Math.Min(first.GetBottom(), second.GetBottom());
            double right = Math.Max(first.GetRight(), second.GetRight());
            double top = Math.Max(first.GetTop(), second.GetTop());
            return new Rectangle2(left, bottom, right, top);
        }

        #endregion

        #region Attributes

        /// <summary>
        /// True only when the element has layout attributes whose Placement is Start. Missing
        /// attributes or a missing layout part give false rather than throwing.
        /// </summary>
        public static bool HasLeftPlacement(StructureElement element)
        {
            if (element == null)
            {
                throw new ArgumentNullException(Text(1333553874 ^ 1333561172));
            }
            var attributes = element.GetAnnotations();
            if (attributes != null && attributes.Layout != null)
            {
                return attributes.Layout.Placement == PlacementMode.Start;
            }
            return false;
        }

        /// <summary>
        /// True only when layout attributes exist and Placement is End; missing parts give false.
        /// </summary>
        public static bool HasRightPlacement(StructureElement element)
        {
            if (element == null)
            {
                throw new ArgumentNullException(Text(unchecked(-1345871030 - 697204467) ^ -2043033135));
            }
            var attributes = element.GetAnnotations();
            if (attributes != null && attributes.Layout != null)
            {
                return attributes.Layout.Placement == PlacementMode.End;
            }
            return false;
        }

        /// <summary>
        /// Column span from the table attributes, defaulting to 1 when the attributes, the table
        /// part or the value is missing. A stored value is returned as is, and BuildTableGrid and
        /// FindSpannedCells use it directly in their arithmetic.
        /// </summary>
        public static int GetColSpan(StructureElement element)
        {
            var attributes = element.GetAnnotations();
            if (attributes != null && attributes.Table != null && attributes.Table.ColSpan.HasValue)
            {
                return attributes.Table.ColSpan.Value;
            }
            return 1;
        }

        /// <summary>
        /// Row span from the table attributes, with the same default of 1 and the same lack of
        /// range checking as GetColSpan.
        /// </summary>
        public static int GetRowSpan(StructureElement element)
        {
            var attributes = element.GetAnnotations();
            if (attributes != null && attributes.Table != null && attributes.Table.RowSpan.HasValue)
            {
                return attributes.Table.RowSpan.Value;
            }
            return 1;
        }

        /// <summary>
        /// Unlike HasLeftPlacement, returns null to tell "no layout attributes" apart from any
        /// explicit placement.
        /// </summary>
        public static PlacementMode? GetPlacement(StructureElement element)
        {
            var attributes = element.GetAnnotations();
            if (attributes == null)
            {
                return null;
            }
            if (attributes.Layout == null)
            {
                return null;
            }
            return attributes.Layout.Placement;
        }

        /// <summary>
        /// Returns null when the element has no attributes or no table part. FindSpannedCells
        /// treats a scope without a value as "nothing to collect".
        /// </summary>
        public static TableScope? GetTableScope(StructureElement element)
        {
            var attributes = element.GetAnnotations();
            if (attributes == null)
            {
                return null;
            }
            if (attributes.Table == null)
            {
                return null;
            }
            return attributes.Table.Scope;
        }

        #endregion

        #region Identifiers

        /// <summary>
        /// Gathers GetAlternateText from every structure element under the tree's kids, at any
        /// depth. A null tree gives an empty set, and elements with equal values collapse into one
        /// entry.
        /// </summary>
        public static HashSet<string> CollectDescendantIds(StructureTrees.IStructureTree tree)
        {
            HashSet<string> ids = new HashSet<string>();
            if (tree != null)
            {
                AddDescendantIds(tree.Kids, ids);
            }
            return ids;
        }

        /// <summary>
        /// Only element kids are recorded and descended into. A parent's value is added before its
        /// children's.
        /// </summary>
        private static void AddDescendantIds(IStructElementList kids, HashSet<string> ids)
        {
            foreach (IPageElement kid in kids)
            {
                if (kid.IsSpan())
                {
                    StructureElement element = (StructureElement)kid;
                    ids.Add(element.GetAlternateText());
                    AddDescendantIds(element.Kids, ids);
                }
            }
        }

        /// <summary>
        /// Searches the root's element kids in order with FindElementByIdRecursive and returns the
        /// first match. Bytes are compared with SequenceEqual, so equal content in different arrays
        /// counts as a match. A null id makes SequenceEqual throw ArgumentNullException once an
        /// element with a non-null ElementId is reached.
        /// </summary>
        public static StructureElement FindElementById(PageContent root, byte[] id)
        {
            foreach (IPageElement kid in root.Kids)
            {
                if (kid.IsSpan())
                {
                    StructureElement found = FindElementByIdRecursive(kid as StructureElement, id);
                    if (found != null)
                    {
                        return found;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Pre-order search: the element is tested before its kids, so an ancestor wins over a
        /// descendant with the same id. Elements without an ElementId are skipped, but their kids
        /// are still searched.
        /// </summary>
        public static StructureElement FindElementByIdRecursive(StructureElement element, byte[] id)
        {
            if (element.ElementId != null && element.ElementId.SequenceEqual(id))
            {
                return element;
            }
            foreach (IPageElement kid in element.Kids)
            {
                if (kid.IsSpan())
                {
                    StructureElement found = FindElementByIdRecursive(kid as StructureElement, id);
                    if (found != null)
                    {
                        return found;
                    }
                }
            }
            return null;
        }

        #endregion

        #region Tables

        /// <summary>
        /// Collects rows only when the given element's resolved role equals one fixed name;
        /// otherwise it returns an empty array, never null. Direct element kids with one fixed name
        /// are taken. Kids of element kids that have any of three other fixed names are taken when
        /// they carry a fixed name of their own. Rows are therefore found at most one level down
        /// inside those groups, in document order.
        /// </summary>
        public static StructureElement[] FindTableRows(StructureElement table, RoleEntry roleMap)
        {
            List<StructureElement> rows = new List<StructureElement>();
            string role = ResolveCustomRole(table, roleMap);
            if (string.Equals(Text(-343163743 ^ -343169505), role, StringComparison.Ordinal))
            {
                foreach (IPageElement kid in table.Kids)
                {
                    if (!kid.IsSpan())
                    {
                        continue;
                    }
                    StructureElement child = (StructureElement)kid;
                    string childRole = ResolveCustomRole(child, roleMap);
                    if (string.Equals(Text(unchecked(1568797846 - -703071110) ^ -2023103744), childRole, StringComparison.Ordinal))
                    {
                        rows.Add(child);
                    }
                    else if (string.Equals(Text(29138095 >> 3 ^ 3639661), childRole, StringComparison.Ordinal)
                        || string.Equals(Text(-1227216925 ^ -1227211473), childRole, StringComparison.Ordinal)
                        || string.Equals(Text(-27373853 ^ -27372543), childRole, StringComparison.Ordinal))
                    {
                        // Each kid of such a group is cast straight to StructureElement, so a
                        // group holding anything other than elements makes the cast throw.
                        foreach (IPageElement grandKid in child.Kids)
                        {
                            StructureElement row = (StructureElement)grandKid;
                            string rowRole = ResolveCustomRole(row, roleMap);
                            if (string.Equals(Text(-1555683618 ^ -1555677758), rowRole, StringComparison.Ordinal))
                            {
                                rows.Add(row);
                            }
                        }
                    }
                }
            }
            return rows.ToArray();
        }

        /// <summary>
        /// For a cell with a fixed role and a table scope, lists the other cells that come after it
        /// in the grid built from its nearest ancestor with a fixed role. Row scope takes cells to
        /// its right within the rows it spans, Column scope takes cells below it within the columns
        /// it spans, and Both takes both. It returns null when the role, the scope or the ancestor
        /// is missing, and an empty array when nothing qualifies. Example: a cell at (0, 0) with
        /// row span 1 and Row scope collects (0, 1), (0, 2) and so on.
        /// </summary>
        public static StructureElement[] FindSpannedCells(StructureElement cell, RoleEntry roleMap)
        {
            string role = ResolveCustomRole(cell, roleMap);
            if (string.Equals(Text(-2110931510 ^ -2110937286), role, StringComparison.Ordinal))
            {
                TableScope? scope = GetTableScope(cell);
                if (scope.HasValue)
                {
                    // FindAncestorWithRole compares resolved standard roles, so a table whose
                    // custom type maps to the fixed name is still found.
                    StructureElement table = FindAncestorWithRole(cell, Text(unchecked(1699737467 + 1308414773) ^ -1286809586), roleMap);
                    if (table != null)
                    {
                        List<StructureElement> cells = new List<StructureElement>();
                        StructureElement[,] grid = BuildTableGrid(table, roleMap);
                        bool found = false;
                        int cellColumn = 0;
                        int cellRow = 0;
                        int rowSpan = GetRowSpan(cell);
                        int colSpan = GetColSpan(cell);
                        for (int row = 0; row < grid.GetLength(0); row++)
                        {
                            for (int column = 0; column < grid.GetLength(1); column++)
                            {
                                // found is set only after this check on the cell's own slot, so
                                // the cell never lists itself, and cells earlier in row-major
                                // order are never considered.
                                if (found && grid[row, column] != null)
                                {
                                    if (scope.Value == TableScope.Row || scope.Value == TableScope.Both)
                                    {
                                        // A cell occupies only its top-left slot in the grid and
                                        // the slots it covers stay null, so a spanning neighbour
                                        // is listed once.
                                        if (row >= cellRow && row <= cellRow + rowSpan - 1 && column > cellColumn)
                                        {
                                            cells.Add(grid[row, column]);
                                        }
                                    }
                                    if (scope.Value == TableScope.Column || scope.Value == TableScope.Both)
                                    {
                                        if (column >= cellColumn && column <= cellColumn + colSpan - 1 && row > cellRow)
                                        {
                                            cells.Add(grid[row, column]);
                                        }
                                    }
                                }
                                if (grid[row, column] != null && ReferenceEquals(cell, grid[row, column]))
                                {
                                    found = true;
                                    cellColumn = column;
                                    cellRow = row;
                                }
                            }
                        }
                        return cells.ToArray();
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Lays the table's cells out on a rows × columns array. The column count is the largest
        /// sum of column spans in any single row, counting only kids with two fixed cell names.
        /// Each cell goes in the next free slot of its row and marks in occupied the slots its
        /// spans cover, clipped at the grid edges, so later rows skip slots reserved by cells
        /// above. Covered slots stay null; only the top-left slot holds the cell.
        /// </summary>
        public static StructureElement[,] BuildTableGrid(StructureElement table, RoleEntry roleMap)
        {
            StructureElement[] rows = FindTableRows(table, roleMap);
            int columnCount = 0;
            foreach (StructureElement row in rows)
            {
                int width = 0;
                foreach (IPageElement kid in row.Kids)
                {
                    if (kid.IsSpan())
                    {
                        StructureElement cell = (StructureElement)kid;
                        string role = ResolveCustomRole(cell, roleMap);
                        if (string.Equals(Text(-1638722002 ^ -1638724386), role, StringComparison.Ordinal)
                            || string.Equals(Text(unchecked(-(2041915372)) ^ -2041920818), role, StringComparison.Ordinal))
                        {
                            width += GetColSpan(cell);
                        }
                    }
                }
                if (width > columnCount)
                {
                    columnCount = width;
                }
            }

            // The grid and occupied share dimensions; occupied steers placement, while the grid
            // only records where each cell landed.
            StructureElement[,] grid = new StructureElement[rows.Length, columnCount];
            bool[,] occupied = new bool[rows.Length, columnCount];
            for (int rowIndex = 0; rowIndex < rows.Length; rowIndex++)
            {
                StructureElement row = rows[rowIndex];
                // Rows start at the first slot not reserved from above. Example: if the cell at
                // row 0, column 0 has row span 2, row 1 starts at column 1.
                int column = FindFreeColumn(occupied, rowIndex, 0);
                foreach (IPageElement kid in row.Kids)
                {
                    if (kid.IsSpan())
                    {
                        StructureElement cell = (StructureElement)kid;
                        string role = ResolveCustomRole(cell, roleMap);
                        if (string.Equals(Text(550638584 ^ 550635784), role, StringComparison.Ordinal)
                            || string.Equals(Text(unchecked(1029908452 + 410105151) ^ 1440008185), role, StringComparison.Ordinal))
                        {
                            // When no free column remains (FindFreeColumn gave -1), the rest of
                            // this row's cells are left out of the grid.
                            if (column < 0 || column >= columnCount)
                            {
                                break;
                            }
                            grid[rowIndex, column] = cell;
                            int colSpan = GetColSpan(cell);
                            int rowSpan = GetRowSpan(cell);
                            for (int c = 0; c < colSpan && column + c < columnCount; c++)
                            {
                                for (int r = 0; r < rowSpan && rowIndex + r < rows.Length; r++)
                                {
                                    occupied[rowIndex + r, column + c] = true;
                                }
                            }
                            // The search for the next slot starts one past this cell's column, and
                            // FindFreeColumn skips the slots this cell just marked. Example with
                            // three columns: a cell with column span 2 at column 0 marks columns 0
                            // and 1; 0 + 2 - 1 = 1 is below 2, so the next cell goes to column 2.
                            // When a cell's span reaches the last column, column is not moved.
                            if (column + colSpan - 1 < columnCount - 1)
                            {
                                column = FindFreeColumn(occupied, rowIndex, column + 1);
                            }
                        }
                    }
                }
            }
            return grid;
        }

        /// <summary>
        /// Returns the first unoccupied column in the row at or after start, or -1 when the row is
        /// full from there on; a start at or past the width also gives -1.
        /// </summary>
        private static int FindFreeColumn(bool[,] occupied, int row, int start)
        {
            for (int column = start; column < occupied.GetLength(1); column++)
            {
                if (!occupied[row, column])
                {
                    return column;
                }
            }
            return -1;
        }

        #endregion
    }
}
