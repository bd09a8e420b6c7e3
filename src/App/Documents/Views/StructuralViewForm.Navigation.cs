/*
 * Shows the properties of the node focused in a structure tree in the pageTree list, and finds
 * tree nodes whose structure element has the same structure type as a given target.
 * FindMatchingNode searches a node's descendants first and then everything after it in document
 * order. FindNextMatch climbs through parents to reach later siblings, and FindPreviousMatch scans
 * backwards. The searches call LoadChildNodes before reading a node's children. Both focus
 * handlers store the node in selectedNode, rebuild pageTree through ShowNodeProperties and then
 * call StartLoadingIfIdle. ShowNodeProperties chooses what to show from the node's Tag.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using WELRENIX.Properties;
using Actions;
using AnnotationDictionaries;
using AnnotationModels;
using Evaluation;
using FormModels;
using PageItems;
using ReferenceModels;
using WidgetModels;
using StructureElement = ElementTypes.StructureElement;
using RoleEntry = RoleMapping.RoleEntry;
using AnnotationType = AnnotationKinds.AnnotationType;
using PdfObject = ObjectTypes.PdfObject;
using CMapOperator = KeyModels.CMapOperator;
using StringLookup = ResourceKeys.StringLookup;

namespace App.Documents.Views
{
    internal partial class StructuralViewForm : XtraForm
    {
        #region StructureTree
        /// <summary>
        /// Returns the last match under parent in document order by scanning children from last to
        /// first and searching each child's subtree before the child itself. For children [A, B],
        /// where B has child C, C is tested before B and B before A. A target that is not a
        /// StructureElement never matches, so the result is null.
        /// </summary>
        private TreeListNode FindPreviousMatch(TreeListNode parent, object target)
        {
            LoadChildNodes(parent);
            // Children are loaded first so nodes that have not been expanded yet are still
            // searched.
            for (int index = parent.Nodes.Count - 1; index >= 0; index--)
            {
                TreeListNode child = parent.Nodes[index];
                if (target is StructureElement targetElement)
                {
                    // Recursing before testing the child gives the deepest, latest descendant
                    // priority over its ancestor.
                    TreeListNode match = FindPreviousMatch(child, target);
                    if (match != null)
                    {
                        return match;
                    }

                    // The comparison uses string.Equals on the two structure type strings, so
                    // types must match exactly, and two null types count as equal.
                    string structureType = targetElement.GetStructureType();
                    if (child.Tag is StructureElement childElement && string.Equals(childElement.GetStructureType(), structureType))
                    {
                        return child;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Searches inside the node's subtree first, then moves outward to later nodes. The node's
        /// own Tag is the target, so the node itself is never returned.
        /// </summary>
        private TreeListNode FindMatchingNode(TreeListNode node)
        {
            TreeListNode match = FindDescendantMatch(node, node.Tag);
            if (match != null)
            {
                return match;
            }

            return FindNextMatch(node, node.Tag);
        }

        /// <summary>
        /// Returns the first match after node in document order. It tests each later sibling and
        /// then that sibling's subtree, and if nothing matches it repeats the search from the
        /// parent. The climb ends at a root node, whose ParentNode is null.
        /// </summary>
        private TreeListNode FindNextMatch(TreeListNode node, object target)
        {
            TreeListNode parent = node.ParentNode;
            if (parent != null)
            {
                int position = parent.Nodes.IndexOf(node);
                if (position <= parent.Nodes.Count)
                {
                    // Starts just past node, so node and its earlier siblings are skipped.
                    for (int index = position + 1; index < parent.Nodes.Count; index++)
                    {
                        TreeListNode sibling = parent.Nodes[index];
                        if (target is StructureElement targetElement)
                        {
                            string structureType = targetElement.GetStructureType();
                            // A sibling whose Tag is not a StructureElement is skipped, and its
                            // subtree is not searched either.
                            if (sibling.Tag is StructureElement siblingElement)
                            {
                                if (string.Equals(siblingElement.GetStructureType(), structureType))
                                {
                                    return sibling;
                                }

                                TreeListNode descendant = FindDescendantMatch(sibling, target);
                                if (descendant != null)
                                {
                                    return descendant;
                                }
                            }
                        }
                    }
                }

                // Moving up one level continues with the parent's later siblings, which keeps
                // document order across branches.
                TreeListNode match = FindNextMatch(parent, target);
                if (match != null)
                {
                    return match;
                }
            }

            return null;
        }

        /// <summary>
        /// Depth-first pre-order search: each child is tested before its own children, and the
        /// first child whose structure type matches is returned.
        /// </summary>
        private TreeListNode FindDescendantMatch(TreeListNode parent, object target)
        {
            LoadChildNodes(parent);
            foreach (TreeListNode childNode in parent.Nodes)
            {
                TreeListNode child = childNode;
                if (target is StructureElement targetElement)
                {
                    string structureType = targetElement.GetStructureType();
                    // A child that is not a StructureElement is neither matched nor descended
                    // into, so matches below it are not found.
                    if (child.Tag is StructureElement childElement)
                    {
                        if (string.Equals(childElement.GetStructureType(), structureType))
                        {
                            return child;
                        }

                        TreeListNode match = FindDescendantMatch(child, target);
                        if (match != null)
                        {
                            return match;
                        }
                    }
                }
            }

            return null;
        }

        #endregion
        /// <summary>
        /// Both focus handlers do the same three steps. selectedNode is set before the property
        /// list is rebuilt and before loading starts.
        /// </summary>
        private void OnFocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
        {
            selectedNode = e.Node;
            ShowNodeProperties(e.Node);
            StartLoadingIfIdle();
        }
        private void OnStructureFocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
        {
            selectedNode = e.Node;
            ShowNodeProperties(e.Node);
            StartLoadingIfIdle();
        }

        /// <summary>
        /// Clears and refills pageTree inside BeginUpdate and EndUpdate, so the list redraws once.
        /// A Tag of any other type leaves the list empty.
        /// </summary>
        private void ShowNodeProperties(TreeListNode node)
        {
            pageTree.BeginUpdate();
            pageTree.Nodes.Clear();
            if (node.Tag is StructureElement element)
            {
                object[] values = new object[] { Resources.StructuralView_UpdateProperties_General, "" };
                TreeListNode generalNode = pageTree.AppendNode(values, -1);
                // The element ID is stored as bytes and decoded as UTF-8. A null ID gives an empty
                // value cell.
                string id = element.ID == null ? null : Encoding.UTF8.GetString(element.ID);
                // Text values are wrapped in message 7180 on both sides, after every message 7194
                // inside them is replaced with message 7200. The title, role, actual text,
                // alternate text, expansion text and language rows below follow the same pattern.
                values = new object[] { StringLookup.GetMessage(7186), id == null ? "" : string.Concat(StringLookup.GetMessage(7180), id.Replace(StringLookup.GetMessage(7194), StringLookup.GetMessage(7200)), StringLookup.GetMessage(7180)) };
                pageTree.AppendNode(values, generalNode.Id);
                string title = element.Title == null ? "" : string.Concat(StringLookup.GetMessage(7180), element.Title.Replace(StringLookup.GetMessage(7194), StringLookup.GetMessage(7200)), StringLookup.GetMessage(7180));
                values = new object[] { Resources.StructuralView_UpdateProperties_Title, title };
                pageTree.AppendNode(values, generalNode.Id);
                string role;
                // Role resolution: a standard structure type is shown as is, a type in
                // roleHierarchy is followed to a standard role, and an unmapped type shows an
                // empty role.
                string structureType = element.GetStructureType();
                if (RoleEntry.IsStandardRole(structureType))
                {
                    role = structureType;
                } else if (roleHierarchy.ContainsKey(structureType))
                {
                    role = roleHierarchy[structureType];
                    // Follows the role map until a standard role is reached; null stops the walk,
                    // as does a role with no entry, and returning to the starting type or to any
                    // role already passed stops a cycle.
                    HashSet<string> seen = new HashSet<string>();
                    while (role != null && !RoleEntry.IsStandardRole(role))
                    {
                        if (role == structureType || !seen.Add(role))
                        {
                            break;
                        }

                        // TryGetValue sets role to null when the role has no entry, which ends the
                        // loop and makes the role cell empty. With A mapped to B and B mapped to
                        // A, the walk goes from B back to A and stops, so the row shows A.
                        roleHierarchy.TryGetValue(role, out role);
                    }
                } else
                {
                    role = "";
                }

                // Only a null role gives an empty cell; the empty string from the unmapped branch
                // is still wrapped in message 7180.
                values = new object[] { Resources.StructuralView_UpdateProperties_Role, role != null ? string.Concat(StringLookup.GetMessage(7180), role, StringLookup.GetMessage(7180)) : "" };
                pageTree.AppendNode(values, generalNode.Id);
                values = new object[] { Resources.StructuralView_AddMarkedContentproperties_Actual_Text, element.ActualText != null ? string.Concat(StringLookup.GetMessage(7180), element.ActualText.Replace(StringLookup.GetMessage(7194), StringLookup.GetMessage(7200)), StringLookup.GetMessage(7180)) : "" };
                pageTree.AppendNode(values, generalNode.Id);
                values = new object[] { Resources.StructuralView_AddMarkedContentproperties_Alternate_Text, element.GetAlternateText() != null ? string.Concat(StringLookup.GetMessage(7180), element.GetAlternateText().Replace(StringLookup.GetMessage(7194), StringLookup.GetMessage(7200)), StringLookup.GetMessage(7180)) : "" };
                pageTree.AppendNode(values, generalNode.Id);
                values = new object[] { Resources.StructuralView_AddMarkedContentproperties_Expansion_Text, element.GetExpansionText() != null ? string.Concat(StringLookup.GetMessage(7180), element.GetExpansionText().Replace(StringLookup.GetMessage(7194), StringLookup.GetMessage(7200)), StringLookup.GetMessage(7180)) : "" };
                pageTree.AppendNode(values, generalNode.Id);
                values = new object[] { Resources.StructuralView_AddMarkedContentproperties_Language, element.Lang != null ? string.Concat(StringLookup.GetMessage(7180), element.Lang.Replace(StringLookup.GetMessage(7194), StringLookup.GetMessage(7200)), StringLookup.GetMessage(7180)) : "" };
                pageTree.AppendNode(values, generalNode.Id);
                // The General group is expanded before the structural attributes are appended
                // after it.
                generalNode.Expanded = true;
                AddStructuralAttributes(element);
            } else if (node.Tag is PageItem pageItem)
            {
                ShowElementProperties(pageItem);
            } else if (node.Tag is AnnotationHolder holder)
            {
                // Only holders whose dictionary is an AnnotationDictionary produce rows; any other
                // holder leaves the list empty.
                AnnotationDictionary annotation = holder.GetDictionary() as AnnotationDictionary;
                if (annotation != null)
                {
                    ShowAnnotationDetails(annotation);
                }
            }

            pageTree.EndUpdate();
        }

        /// <summary>
        /// Appends top-level rows with three cells: a label, a value and message 7088. The contents
        /// row comes first, followed by at most one widget or link row.
        /// </summary>
        private void ShowAnnotationDetails(AnnotationDictionary annotation)
        {
            object[] values;
            string contents = annotation.Contents;
            if (contents != null)
            {
                // Contents are wrapped in message 7180 without the replacement applied to the
                // structure element values.
                values = new object[] { StringLookup.GetMessage(7208), string.Concat(StringLookup.GetMessage(7180), contents, StringLookup.GetMessage(7180)), StringLookup.GetMessage(7088) };
                pageTree.AppendNode(values, -1);
            }

            if (annotation.Type == AnnotationType.Widget)
            {
                // The widget row is built from the field's TU value. A missing alternate name
                // falls back to a reference built from an empty byte array, which is then parsed
                // by Evaluator.
                WidgetElement widget = (WidgetElement)annotation;
                FormFieldElement field = widget.GetFormField() as FormFieldElement;
                if (field != null)
                {
                    Evaluator fieldName = Evaluator.Parse(field.AlternateName ?? Reference.FromBytes(new byte[0]));
                    values = new object[] { Resources.StructuralView_AddAnnotationProperties_AlternateFieldNameTU,
                    string.Concat(StringLookup.GetMessage(7180), fieldName.ToText(), StringLookup.GetMessage(7180)), StringLookup.GetMessage(7088) };
                    pageTree.AppendNode(values, -1);
                    return;
                } else
                {
                    // When the form field is not a FormFieldElement, the alternate name is taken
                    // from its parent's TU instead; a field without parent gives no TU.
                    Evaluator parentName = Evaluator.Parse(widget.GetFormField().Parent?.AlternateName ?? Reference.FromBytes(new byte[0]));
                    values = new object[] { Resources.StructuralView_AddAnnotationProperties_AlternateFieldNameTU,
                    string.Concat(StringLookup.GetMessage(7180), parentName.ToText(), StringLookup.GetMessage(7180)), StringLookup.GetMessage(7088) };
                    pageTree.AppendNode(values, -1);
                    return;
                }
            } else if (annotation.Type == AnnotationType.Link)
            {
                LinkElement link = (LinkElement)annotation;
                // Only GoTo actions add a row; links with other actions or no action show only the
                // contents row.
                if (link.Action != null && link.Action.Type == ActionType.GoTo)
                {
                    // The destination target is resolved with CMapOperator.Default before it is
                    // checked.
                    PdfObject target = ((GoToAction)link.Action).GetDestination().GetTarget().Resolve(CMapOperator.Default);
                    // The target must be non-null, must exist and must sit at a page location to
                    // get message 7242. Every other case falls through to the row with message
                    // 7258.
                    if (target != null && target.Exists() && target.GetLocation().IsPage())
                    {
                        values = new object[] { StringLookup.GetMessage(7228), StringLookup.GetMessage(7242), StringLookup.GetMessage(7088) };
                        pageTree.AppendNode(values, -1);
                        return;
                    }

                    values = new object[] { StringLookup.GetMessage(7228), StringLookup.GetMessage(7258), StringLookup.GetMessage(7088) };
                    pageTree.AppendNode(values, -1);
                }
            }
        }
    }
}
