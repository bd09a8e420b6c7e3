/*
 * Builds a read-only tree view in pageTree of the attribute sets attached to one structure
 * element. AddStructuralAttributes reads element.GetAttributes(). When that is non-null, it
 * appends one top-level node and, under it, a group node for each non-null set among Layout, List,
 * PrintField and Table. Inside a group, each attribute that carries a value becomes a two-cell
 * row: a label from StringLookup.GetMessage, then a value text built as prefix, value and suffix.
 * Enum attributes are first turned into looked-up display strings by a switch. Any enum value
 * outside a switch's cases throws ArgumentOutOfRangeException and stops the method, leaving the
 * nodes added so far in the tree. Each group is expanded after its rows are added, and the top
 * node is expanded last.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList.Nodes;
using System;
using System.Text;
using LayoutAttributes;
using ListAttributes;
using TableAttributes;
using StringLookup = ResourceKeys.StringLookup;

namespace App.Documents.Views
{
    internal partial class StructuralViewForm : XtraForm
    {
        /// <summary>
        /// Nodes are only ever appended here, never removed or replaced, so calling this twice for
        /// the same element produces two separate attribute subtrees. Every check reaches the
        /// attribute sets through a fresh element.GetAttributes() call. The method depends on
        /// pageTree already existing with columns for a caption and a value.
        /// </summary>
        private void AddStructuralAttributes(ElementTypes.StructureElement element)
        {
            // When the element has no attribute object, nothing is added, not even the top-level
            // node. When the object exists but all four sets are null, the top-level node is still
            // added and expanded with no children.
            if (element.GetAttributes() != null)
            {
                // The first entry is the caption taken from the WELRENIX resources. The second, an
                // empty string, fills the value cell of this header row, because only the rows
                // below it carry values.
                object[] nodeData = new object[] { WELRENIX.Properties.Resources.StructuralView_AddAttributes_Attributes, "" };
                // A parent id of -1 places the node at the top level of pageTree, after any nodes
                // already there. Every group node built below hangs from this node.
                TreeListNode attributesNode = pageTree.AppendNode(nodeData, -1);
                // groupNode is reassigned at the start of each of the four sections, so rows
                // always go to the group created in the same section.
                TreeListNode groupNode;
                // Shared by every enum switch below. Each switch either assigns value or throws,
                // so a row never shows text left over from an earlier attribute.
                string value;

                // The Layout group node is added as soon as Layout is non-null, before any of its
                // optional properties is checked. If none of them has a value, the group stays as
                // an empty, expanded header.
                if (element.GetAttributes().Layout != null)
                {
                    nodeData = new object[] { StringLookup.GetMessage(2076390308 ^ 2076389320), "" };
                    groupNode = attributesNode.Nodes.Add(nodeData);

                    // Every optional layout property is nullable. An unset property adds no row at
                    // all rather than a row with an empty value.
                    PlacementMode? placement = element.GetAttributes().Layout.Placement;
                    if (placement.HasValue)
                    {
                        placement = element.GetAttributes().Layout.Placement;
                        // Maps the placement to a looked-up display string, one key per member.
                        // For example, PlacementMode.Page selects its own key. A member not listed
                        // throws after the Layout group node has already been added.
                        switch (placement)
                        {
                            case PlacementMode.Static:
                                value = StringLookup.GetMessage(1785891833 ^ -1848086481 ^ -72685654);
                                break;
                            case PlacementMode.Relative:
                                value = StringLookup.GetMessage(-455327446 ^ -455320158);
                                break;
                            case PlacementMode.Absolute:
                                value = StringLookup.GetMessage(1344253222 << 5 ^ 66435158);
                                break;
                            case PlacementMode.ShapeOutside:
                                value = StringLookup.GetMessage(-1006996983 ^ -1006997841);
                                break;
                            case PlacementMode.Page:
                                value = StringLookup.GetMessage(1049041947 >> 4 ^ 65564021);
                                break;
                            case PlacementMode.Sheet:
                                value = StringLookup.GetMessage(-1121244941 >> 6 ^ -17518563);
                                break;
                            default:
                                throw new ArgumentOutOfRangeException();
                        }

                        // The row layout used throughout: label in the first cell, and in the
                        // second the concatenation of a looked-up prefix, the mapped value and a
                        // looked-up suffix.
                        nodeData = new object[]
                        {
                            StringLookup.GetMessage(-33492736 ^ -33493554),
                            string.Concat(StringLookup.GetMessage(-1589474483 ^ -1589471423),
                                          value,
                                          StringLookup.GetMessage(-1184960332 ^ -1184961352))
                        };
                        groupNode.Nodes.Add(nodeData);
                    }

                    // The writing mode has three handled directions; any other value throws rather
                    // than showing a default.
                    WritingDirection? writingMode = element.GetAttributes().Layout.WritingMode;
                    if (writingMode.HasValue)
                    {
                        writingMode = element.GetAttributes().Layout.WritingMode;
                        switch (writingMode)
                        {
                            case WritingDirection.LrTb:
                                value = StringLookup.GetMessage(-1979610170 >> 4 ^ -123730856);
                                break;
                            case WritingDirection.RlTb:
                                value = StringLookup.GetMessage(1567822310 ^ 1567821078);
                                break;
                            case WritingDirection.TbRl:
                                value = StringLookup.GetMessage(1049041947 >> 4 ^ 65563965);
                                break;
                            default:
                                throw new ArgumentOutOfRangeException();
                        }

                        // Same two-cell layout as the placement row, with its own label key and
                        // surrounding text keys.
                        nodeData = new object[]
                        {
                            StringLookup.GetMessage(-1184960332 ^ -1184961092),
                            string.Concat(StringLookup.GetMessage(unchecked(70466063 + 981864739) ^ 1052333886),
                                          value,
                                          StringLookup.GetMessage(1410085979 ^ 1410082903))
                        };
                        groupNode.Nodes.Add(nodeData);
                    }

                    // The text alignment is shown only when set; its four handled members each map
                    // to their own message key.
                    TextAlignment? textAlign = element.GetAttributes().Layout.TextAlign;
                    if (textAlign.HasValue)
                    {
                        textAlign = element.GetAttributes().Layout.TextAlign;
                        switch (textAlign)
                        {
                            case TextAlignment.Left:
                                value = StringLookup.GetMessage(1188957657 ^ 1188958591);
                                break;
                            case TextAlignment.Center:
                                value = StringLookup.GetMessage(1082718080 ^ 1082714786);
                                break;
                            case TextAlignment.Right:
                                value = StringLookup.GetMessage(-895765981 ^ -895766889);
                                break;
                            case TextAlignment.Justify:
                                value = StringLookup.GetMessage(unchecked(-(694742384)) ^ -694743134);
                                break;
                            default:
                                throw new ArgumentOutOfRangeException();
                        }

                        // Built like the other enum rows, so the alignment string appears between
                        // its looked-up prefix and suffix.
                        nodeData = new object[]
                        {
                            StringLookup.GetMessage(-1854302880 ^ -1854306268),
                            string.Concat(StringLookup.GetMessage(-33492736 ^ -33493748),
                                          value,
                                          StringLookup.GetMessage(444334129 ^ 2142577806 ^ 1707686067))
                        };
                        groupNode.Nodes.Add(nodeData);
                    }

                    // The padding row depends only on GetPadding() returning non-null; the
                    // individual sides are not checked. GetPadding() is called again to obtain the
                    // box that is formatted.
                    if (element.GetAttributes().Layout.GetPadding() != null)
                    {
                        PaddingBox padding = element.GetAttributes().Layout.GetPadding();

                        // The four sides are joined in the order left, top, right, bottom, with a
                        // looked-up separator between each pair. For example, sides 1, 2, 3 and 4
                        // give "1", sep, "2", sep, "3", sep, "4", with no separator at either end.
                        string paddingText = string.Concat(new string[]
                        {
                            padding.GetLeft().ToString(),
                            StringLookup.GetMessage(1493845119 ^ 1493851961),
                            padding.GetTop().ToString(),
                            StringLookup.GetMessage(627685273 ^ 627682527),
                            padding.GetRight().ToString(),
                            StringLookup.GetMessage(unchecked(-(1641709450)) ^ -1641702608),
                            padding.GetBottom().ToString()
                        });

                        nodeData = new object[]
                        {
                            StringLookup.GetMessage(-342819732 ^ -342826698),
                            string.Concat(StringLookup.GetMessage(-774017078 ^ -774016058),
                                          paddingText,
                                          StringLookup.GetMessage(1188957657 ^ 1188958677))
                        };
                        groupNode.Nodes.Add(nodeData);
                    }

                    // The width is shown as the nullable's ToString(). When a value is present
                    // this is the double's own current-culture text, so 72.5 appears as "72.5"
                    // under a culture that uses a point as the decimal separator.
                    double? size = element.GetAttributes().Layout.Width;
                    if (size.HasValue)
                    {
                        size = element.GetAttributes().Layout.Width;
                        nodeData = new object[]
                        {
                            StringLookup.GetMessage(-688671256 ^ -688674674),
                            string.Concat(StringLookup.GetMessage(-201044978 ^ -201043966),
                                          size.ToString(),
                                          StringLookup.GetMessage(-1674534258 ^ -1674527102))
                        };
                        groupNode.Nodes.Add(nodeData);
                    }

                    // The same local is overwritten with Height. A set Width never reaches the
                    // height row, and an unset Height adds no row even when Width was shown.
                    size = element.GetAttributes().Layout.Height;
                    if (size.HasValue)
                    {
                        size = element.GetAttributes().Layout.Height;
                        // The height row is built like the width row: label, then prefix,
                        // formatted number and suffix.
                        nodeData = new object[]
                        {
                            StringLookup.GetMessage(unchecked(-1345871030 - 697204467) ^ -2043070173),
                            string.Concat(StringLookup.GetMessage(unchecked(1062356848 - -734201445) ^ 1796559321),
                                          size.ToString(),
                                          StringLookup.GetMessage(unchecked(-(2028107112)) ^ -2028104044))
                        };
                        groupNode.Nodes.Add(nodeData);
                    }

                    // The block alignment is mapped over four members, each to a separate key.
                    // None is treated like any other member and still produces a row.
                    BlockAlignment? blockAlign = element.GetAttributes().Layout.BlockAlign;
                    if (blockAlign.HasValue)
                    {
                        blockAlign = element.GetAttributes().Layout.BlockAlign;
                        switch (blockAlign)
                        {
                            case BlockAlignment.None:
                                value = StringLookup.GetMessage(315346064 ^ 315346990);
                                break;
                            case BlockAlignment.Static:
                                value = StringLookup.GetMessage(-1006996983 ^ -1006997619);
                                break;
                            case BlockAlignment.Auto:
                                value = StringLookup.GetMessage(unchecked(-392512513 + 1865958121) ^ 1473438588);
                                break;
                            case BlockAlignment.Center:
                                value = StringLookup.GetMessage(~-1938878813 ^ 1938877550);
                                break;
                            default:
                                throw new ArgumentOutOfRangeException();
                        }

                        // The alignment text sits between its own prefix and suffix keys, like the
                        // other enum rows.
                        nodeData = new object[]
                        {
                            StringLookup.GetMessage(-1434252328 >> 5 ^ -44825092),
                            string.Concat(StringLookup.GetMessage(unchecked(994512607 + 118193772) ^ 1112707399),
                                          value,
                                          StringLookup.GetMessage(769507703 << 4 ^ -572781700))
                        };
                        groupNode.Nodes.Add(nodeData);
                    }

                    // The inline alignment covers three handled members: baseline, before edge and
                    // after edge.
                    InlineAlignment? inlineAlign = element.GetAttributes().Layout.InlineAlign;
                    if (inlineAlign.HasValue)
                    {
                        inlineAlign = element.GetAttributes().Layout.InlineAlign;
                        switch (inlineAlign)
                        {
                            case InlineAlignment.Baseline:
                                value = StringLookup.GetMessage(1208552008 >> 6 ^ 18888847);
                                break;
                            case InlineAlignment.BeforeEdge:
                                value = StringLookup.GetMessage(1801346859 ^ 1801339401);
                                break;
                            case InlineAlignment.AfterEdge:
                                value = StringLookup.GetMessage(851795067 ^ 1622951109 ^ 1383662602);
                                break;
                            default:
                                throw new ArgumentOutOfRangeException();
                        }

                        // The inline alignment row is appended to the same Layout group, after the
                        // block alignment row when both are set.
                        nodeData = new object[]
                        {
                            StringLookup.GetMessage(1935349115 ^ 1935345857),
                            string.Concat(StringLookup.GetMessage(unchecked(-(-69877234)) ^ 69870078),
                                          value,
                                          StringLookup.GetMessage(379899479 ^ 379900507))
                        };
                        groupNode.Nodes.Add(nodeData);
                    }

                    // The ruby alignment has five handled members, each with its own display key.
                    RubyAlignment? rubyAlign = element.GetAttributes().Layout.RubyAlign;
                    if (rubyAlign.HasValue)
                    {
                        rubyAlign = element.GetAttributes().Layout.RubyAlign;
                        switch (rubyAlign)
                        {
                            case RubyAlignment.Start:
                                value = StringLookup.GetMessage(1946879252 >> 6 ^ 30421170);
                                break;
                            case RubyAlignment.Center:
                                value = StringLookup.GetMessage(-748508215 >> 1 ^ -374257466);
                                break;
                            case RubyAlignment.End:
                                value = StringLookup.GetMessage(941272533 ^ 941273441);
                                break;
                            case RubyAlignment.Justify:
                                value = StringLookup.GetMessage(1208552008 >> 6 ^ 18888987);
                                break;
                            case RubyAlignment.Distribute:
                                value = StringLookup.GetMessage(unchecked(1029908452 + 410105151) ^ 1440006391);
                                break;
                            default:
                                throw new ArgumentOutOfRangeException();
                        }

                        // The ruby alignment row follows the same caption and prefix, value,
                        // suffix pattern.
                        nodeData = new object[]
                        {
                            StringLookup.GetMessage(unchecked(-(694742384)) ^ -694743172),
                            string.Concat(StringLookup.GetMessage(51270771 >> 2 ^ 12814608),
                                          value,
                                          StringLookup.GetMessage(-2029649068 ^ -2029641896))
                        };
                        groupNode.Nodes.Add(nodeData);
                    }

                    // The ruby position is the last layout attribute, so its row, when present, is
                    // the final child of the Layout group.
                    RubyPosition? rubyPosition = element.GetAttributes().Layout.RubyPosition;
                    if (rubyPosition.HasValue)
                    {
                        rubyPosition = element.GetAttributes().Layout.RubyPosition;
                        // Four handled positions map to display keys; anything else throws.
                        switch (rubyPosition)
                        {
                            case RubyPosition.Before:
                                value = StringLookup.GetMessage(-1854302880 ^ -1854305826);
                                break;
                            case RubyPosition.After:
                                value = StringLookup.GetMessage(unchecked(-269789172 + -2142251449) ^ 1882928071);
                                break;
                            case RubyPosition.Outside:
                                value = StringLookup.GetMessage(1413536967 ^ 1413531619);
                                break;
                            case RubyPosition.Inside:
                                value = StringLookup.GetMessage(2076390308 ^ 2076389170);
                                break;
                            default:
                                throw new ArgumentOutOfRangeException();
                        }

                        nodeData = new object[]
                        {
                            StringLookup.GetMessage(1049041947 >> 4 ^ 65564611),
                            string.Concat(StringLookup.GetMessage(-(836421526) ^ -836426650),
                                          value,
                                          StringLookup.GetMessage(unchecked(1568797846 - -703071110) ^ -2023103472))
                        };
                        groupNode.Nodes.Add(nodeData);
                    }

                    // Expanding after all rows are added means the group opens with its complete
                    // list of layout rows.
                    groupNode.Expanded = true;
                }

                // The List group holds at most one row, the numbering style. It is still added as
                // an empty header when that style is unset.
                if (element.GetAttributes().List != null)
                {
                    nodeData = new object[] { StringLookup.GetMessage(unchecked(978487190 + 543240757) ^ 1521723349), "" };
                    groupNode = attributesNode.Nodes.Add(nodeData);

                    ListNumberingStyle? numbering = element.GetAttributes().List.ListNumbering;
                    if (numbering.HasValue)
                    {
                        numbering = element.GetAttributes().List.ListNumbering;
                        // Nine numbering styles are handled, including None, which is shown as a
                        // row of its own rather than being skipped.
                        switch (numbering)
                        {
                            case ListNumberingStyle.Unordered:
                                value = StringLookup.GetMessage(1493845119 ^ 1493850115);
                                break;
                            case ListNumberingStyle.Ordered:
                                value = StringLookup.GetMessage(1431090206 ^ 1431087668);
                                break;
                            case ListNumberingStyle.Lower_Roman:
                                value = StringLookup.GetMessage(unchecked(1029908452 + 410105151) ^ 1440006933);
                                break;
                            case ListNumberingStyle.Upper_Roman:
                                value = StringLookup.GetMessage(unchecked(-(1169597824)) ^ -1169603386);
                                break;
                            case ListNumberingStyle.Lower_Alpha:
                                value = StringLookup.GetMessage(unchecked(-1975348383 - 1975648920) ^ 343969439);
                                break;
                            case ListNumberingStyle.Upper_Alpha:
                                value = StringLookup.GetMessage(-1854302880 ^ -1854305528);
                                break;
                            case ListNumberingStyle.LBody:
                                value = StringLookup.GetMessage(649946265 ^ 649951769);
                                break;
                            case ListNumberingStyle.UBody:
                                value = StringLookup.GetMessage(1935349115 ^ 1935346659);
                                break;
                            case ListNumberingStyle.None:
                                value = StringLookup.GetMessage(-1189049083 ^ -1189047371);
                                break;
                            default:
                                throw new ArgumentOutOfRangeException();
                        }

                        // The numbering row uses the usual caption and prefix, value, suffix
                        // layout.
                        nodeData = new object[]
                        {
                            StringLookup.GetMessage(unchecked(1062356848 - -734201445) ^ 1796559645),
                            string.Concat(StringLookup.GetMessage(1107297372 ^ 1107302480),
                                          value,
                                          StringLookup.GetMessage(851795067 ^ 1622951109 ^ 1383662770))
                        };
                        groupNode.Nodes.Add(nodeData);
                    }

                    // Expands the List group whether or not its numbering row was added.
                    groupNode.Expanded = true;
                }

                // The PrintField group can hold up to three rows, in this order: role, kind and
                // description.
                if (element.GetAttributes().PrintField != null)
                {
                    nodeData = new object[] { StringLookup.GetMessage(1136729771 ^ -1378469942 ^ -300468345), "" };
                    groupNode = attributesNode.Nodes.Add(nodeData);

                    // The role is read from a nullable property. The four handled members include
                    // Unknown, so only values outside these cases throw.
                    PrintFieldRole? role = element.GetAttributes().PrintField.Role;
                    if (role.HasValue)
                    {
                        role = element.GetAttributes().PrintField.Role;
                        switch (role)
                        {
                            case PrintFieldRole.None:
                                value = StringLookup.GetMessage(unchecked(1029908452 + 410105151) ^ 1440007133);
                                break;
                            case PrintFieldRole.Title:
                                value = StringLookup.GetMessage(189981970 << 2 ^ 759925586);
                                break;
                            case PrintFieldRole.Artifact:
                                value = StringLookup.GetMessage(-895765981 ^ -895767277);
                                break;
                            case PrintFieldRole.Unknown:
                                value = StringLookup.GetMessage(1622820122 ^ 1622825552);
                                break;
                            default:
                                throw new ArgumentOutOfRangeException();
                        }

                        // The role row is appended to the PrintField group only when a role is
                        // set.
                        nodeData = new object[]
                        {
                            StringLookup.GetMessage(unchecked(1046326924 + 520870580) ^ 1567200814),
                            string.Concat(StringLookup.GetMessage(-1006953202 ^ -1006960382),
                                          value,
                                          StringLookup.GetMessage(-371769262 ^ -371762082))
                        };
                        groupNode.Nodes.Add(nodeData);
                    }

                    // The kind comes from a GetKind() method rather than a property, and the
                    // method is called a second time before the switch. Its three handled members
                    // cover the checked, unchecked and neutral states.
                    PrintFieldKind? kind = element.GetAttributes().PrintField.GetKind();
                    if (kind.HasValue)
                    {
                        kind = element.GetAttributes().PrintField.GetKind();
                        switch (kind)
                        {
                            case PrintFieldKind.Checked:
                                value = StringLookup.GetMessage(unchecked(-(-1471515619)) ^ 1471517849);
                                break;
                            case PrintFieldKind.Unchecked:
                                value = StringLookup.GetMessage(1795043136 ^ 1795043522);
                                break;
                            case PrintFieldKind.Neutral:
                                value = StringLookup.GetMessage(unchecked(-(-871608256)) ^ 871608396);
                                break;
                            default:
                                throw new ArgumentOutOfRangeException();
                        }

                        // The kind row uses the same prefix key as the role row and its own
                        // caption and suffix keys.
                        nodeData = new object[]
                        {
                            StringLookup.GetMessage(-2110931510 ^ -2110938540),
                            string.Concat(StringLookup.GetMessage(-1006953202 ^ -1006960382),
                                          value,
                                          StringLookup.GetMessage(-1555683618 ^ -1555678510))
                        };
                        groupNode.Nodes.Add(nodeData);
                    }

                    // The description is inserted as stored, between the prefix and suffix, with
                    // no mapping or trimming. An empty description still produces a row, because
                    // only null is excluded.
                    if (element.GetAttributes().PrintField.Desc != null)
                    {
                        nodeData = new object[]
                        {
                            StringLookup.GetMessage(1387332868 << 2 ^ 1254362016),
                            string.Concat(StringLookup.GetMessage(444334129 ^ 2142577806 ^ 1707686067),
                                          element.GetAttributes().PrintField.Desc,
                                          StringLookup.GetMessage(-607174456 ^ -607167292))
                        };
                        groupNode.Nodes.Add(nodeData);
                    }

                    // Expands the PrintField group after its optional rows have been added.
                    groupNode.Expanded = true;
                }

                // The Table group can show row span, column span, headers, scope and summary. The
                // scope row is the only one added without a presence check.
                if (element.GetAttributes().Table != null)
                {
                    nodeData = new object[] { StringLookup.GetMessage(~-1389922345 ^ 1389925014), "" };
                    groupNode = attributesNode.Nodes.Add(nodeData);

                    // The spans are nullable ints formatted with ToString(). For example, a
                    // RowSpan of 2 shows "2" between the prefix and suffix.
                    int? span = element.GetAttributes().Table.RowSpan;
                    if (span.HasValue)
                    {
                        span = element.GetAttributes().Table.RowSpan;
                        nodeData = new object[]
                        {
                            StringLookup.GetMessage(1396435778 ^ 1396438270),
                            string.Concat(StringLookup.GetMessage(unchecked(-(1299946682)) ^ -1299939510),
                                          span.ToString(),
                                          StringLookup.GetMessage(1299142349 ^ 1299139265))
                        };
                        groupNode.Nodes.Add(nodeData);
                    }

                    // The same local is reused for ColSpan, so a row span value cannot leak into
                    // the column span row. An unset ColSpan adds no row.
                    span = element.GetAttributes().Table.ColSpan;
                    if (span.HasValue)
                    {
                        span = element.GetAttributes().Table.ColSpan;
                        nodeData = new object[]
                        {
                            StringLookup.GetMessage(627685273 ^ 627681367),
                            string.Concat(StringLookup.GetMessage(unchecked(-(694742384)) ^ -694743396),
                                          span.ToString(),
                                          StringLookup.GetMessage(1583053887 >> 2 ^ 395756291))
                        };
                        groupNode.Nodes.Add(nodeData);
                    }

                    // A non-null but empty Headers collection still adds a row, whose value cell
                    // holds just the prefix and suffix.
                    if (element.GetAttributes().Table.Headers != null)
                    {
                        string headers = "";

                        // Each header is a byte array decoded as UTF-8. Encoding.UTF8.GetString
                        // throws ArgumentNullException for a null entry.
                        foreach (byte[] header in element.GetAttributes().Table.Headers)
                        {
                            headers = string.Concat(headers, Encoding.UTF8.GetString(header));
                            // A separator is appended after every header, including the last. Two
                            // headers "A" and "B" become "A", sep, "B", sep, ending with the
                            // separator.
                            headers = string.Concat(headers, StringLookup.GetMessage(unchecked(994512607 + 118193772) ^ 1112708621));
                        }

                        // The joined header text goes between its own prefix and suffix keys in
                        // the value cell.
                        nodeData = new object[]
                        {
                            StringLookup.GetMessage(-476812326 ^ -476810182),
                            string.Concat(StringLookup.GetMessage(1208552008 >> 6 ^ 18888741),
                                          headers,
                                          StringLookup.GetMessage(-616501782 ^ -2056144707 ^ 1580288347))
                        };
                        groupNode.Nodes.Add(nodeData);
                    }

                    // Scope has no presence check, so every Table group reaches this switch. A
                    // value other than the four listed members throws after the span and header
                    // rows have been added.
                    switch (element.GetAttributes().Table.Scope)
                    {
                        case TableScope.Column:
                            value = StringLookup.GetMessage(unchecked(-1975348383 - 1975648920) ^ 343968949);
                            break;
                        case TableScope.Row:
                            value = StringLookup.GetMessage(-201044978 ^ -201042948);
                            break;
                        case TableScope.RowGroup:
                            value = StringLookup.GetMessage(-2029649068 ^ -2029642584);
                            break;
                        case TableScope.ColumnGroup:
                            value = StringLookup.GetMessage(-342819732 ^ -342827936);
                            break;
                        default:
                            throw new ArgumentOutOfRangeException();
                    }

                    // This row is added for every Table set that passes the scope switch.
                    nodeData = new object[]
                    {
                        StringLookup.GetMessage(-1612125728 ^ -1612133896),
                        string.Concat(StringLookup.GetMessage(-1006953202 ^ -1006960382),
                                      value,
                                      StringLookup.GetMessage(-1344859039 << 2 ^ -1084469880))
                    };
                    groupNode.Nodes.Add(nodeData);

                    // The summary is inserted as stored. It is skipped only when null, so an empty
                    // summary still produces a row.
                    if (element.GetAttributes().Table.Summary != null)
                    {
                        nodeData = new object[]
                        {
                            StringLookup.GetMessage(29138095 >> 3 ^ 3650483),
                            string.Concat(StringLookup.GetMessage(1115821153 ^ -919045760 ^ -1950715411),
                                          element.GetAttributes().Table.Summary,
                                          StringLookup.GetMessage(unchecked(-(836421526)) ^ -836426650))
                        };
                        groupNode.Nodes.Add(nodeData);
                    }

                    // Expands the Table group once all of its rows are present.
                    groupNode.Expanded = true;
                }

                // The top-level node is expanded last, after each group below it was already
                // expanded, so the whole attribute subtree is visible at once.
                attributesNode.Expanded = true;
            }
        }
    }
}
