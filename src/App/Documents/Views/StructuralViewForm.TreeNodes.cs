/*
 * Builds the rows of the structure tree and handles keyboard navigation over them. Content
 * children become labelled nodes whose Tag holds the source element. Each node is added at the top
 * level when no parent node is given, or under the given node. Structure elements get a state
 * image, chosen by resolving their ReadPageNumber text through the role map and TokenIndexes. The
 * KeyDown handler expands, collapses and moves focus. Shift+F3 walks back through earlier
 * siblings, level by level upward, for a node whose structure element has the same ReadPageNumber
 * text.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList.Nodes;
using ContentNodes;
using ElementChildren;
using ElementTypes;
using ObjectKinds;
using RoleMapping;
using TextElements;
using AnnotationElement = PathElements.PathElement;
using FormFieldElement = ImageElements.ImageElement;
using WatermarkPainter = FormElements.WatermarkPainter;

namespace App.Documents.Views {
    internal partial class StructuralViewForm : DevExpress.XtraEditors.XtraForm {

        //---------------- treeview functions -------------------------
        private void AddMarkedContentNode(IContentNode a, TreeListNode b) {
            // BeginUnboundLoad and BeginUpdate are closed in reverse order at the end, so the tree
            // takes the new node and its properties as one change.
            structureTree.BeginUnboundLoad();
            structureTree.BeginUpdate();
            string type = a.Tag;
            object[] str_array = new object[] { "(" + type + ")" };
            TreeListNode node;
            // A null parent adds the node at the top level through AppendNode. Otherwise the node
            // goes under b and its three images are set one by one, which leaves only state image
            // 49.
            if (b == null) {
                node = structureTree.AppendNode(str_array, -1, -1, -1, 49);
            } else {
                node = b.Nodes.Add(str_array);
                node.ImageIndex = -1;
                node.SelectImageIndex = -1;
                node.StateImageIndex = 49;
            }

            node.Tag = a;
            // HasChildren comes from the element's Count, not from added nodes, so the expand
            // button shows before any child node exists.
            node.HasChildren = a.Count > 0;
            structureTree.EndUpdate();
            structureTree.EndUnboundLoad();
        }
        /// <summary>
        /// Only the first matching test is applied to each child: text is shown as Unicode, a path
        /// as glyphs, an image as a list and a form as a number, and marked content gets its own
        /// node. Items that pass none of the tests are skipped.
        /// </summary>
        private void AddContentNodes(ElementCollection state, TreeListNode node) {
            foreach (ElementChild ce in state) {
                if (ce.IsContentItem() && ce.AsContentItem().IsText()) {
                    AddUnicodeNode(ce.AsContentItem().GetText(), node);
                } else if (ce.IsContentItem() && ce.AsContentItem().IsPath()) {
                    AddGlyphsNode(ce.AsContentItem().GetPath(), node);
                } else if (ce.IsContentItem() && ce.AsContentItem().IsImage()) {
                    AddListNode(ce.AsContentItem().GetImage(), node);
                } else if (ce.IsContentItem() && ce.AsContentItem().IsForm()) {
                    AddNumberNode(ce.AsContentItem().GetFormXObject(), node);
                } else if (ce.IsContainer() && ce.GetContainerInfo().IsMarkedContent) {
                    AddMarkedContentNode(ce.AsContainer(), node);
                }
            }
        }
        /// <summary>
        /// Adds a leaf with state image 52, under node or at the top level when node is null.
        /// HasChildren is never set here.
        /// </summary>
        private void AddGlyphsNode(AnnotationElement a, TreeListNode node) {
            string description_string = "Gliphs: ";
            object[] str_array = new object[] { description_string };
            TreeListNode child_node;
            if (node == null) {
                child_node = structureTree.AppendNode(str_array, -1, -1, -1, 52);
            } else {
                child_node = node.Nodes.Add(str_array);
                child_node.ImageIndex = -1;
                child_node.SelectImageIndex = -1;
                child_node.StateImageIndex = 52;
            }
            child_node.Tag = a;
        }
        /// <summary>
        /// Same pattern as AddGlyphsNode, with state image 51.
        /// </summary>
        private void AddListNode(FormFieldElement a, TreeListNode node) {
            string description_string = "List: ";
            object[] str_array = new object[] { description_string };
            TreeListNode child_node;
            if (node == null) {
                child_node = structureTree.AppendNode(str_array, -1, -1, -1, 51);
            } else {
                child_node = node.Nodes.Add(str_array);
                child_node.ImageIndex = -1;
                child_node.SelectImageIndex = -1;
                child_node.StateImageIndex = 51;
            }

            child_node.Tag = a;
        }
        /// <summary>
        /// Same pattern as AddGlyphsNode, with state image 50.
        /// </summary>
        private void AddNumberNode(WatermarkPainter a, TreeListNode node) {
            string description_string = "Number: ";
            object[] str_array = new object[] { description_string };
            TreeListNode child_node;
            if (node == null) {
                child_node = structureTree.AppendNode(str_array, -1, -1, -1, 50);
            } else {
                child_node = node.Nodes.Add(str_array);
                child_node.ImageIndex = -1;
                child_node.SelectImageIndex = -1;
                child_node.StateImageIndex = 50;
            }

            child_node.Tag = a;
        }
        private void AddUnicodeNode(ColoredElement a, TreeListNode node) {
            // The text is wrapped in double quotes, so an empty UnicodeText shows as the label
            // followed by two quote marks.
            string description_string = "Unicode: \"" + a.UnicodeText + "\"";
            object[] str_array = new object[] { description_string };
            TreeListNode child_node;
            if (node == null) {
                child_node = structureTree.AppendNode(str_array, -1, -1, -1, 53);
            } else {
                child_node = node.Nodes.Add(str_array);
                child_node.ImageIndex = -1;
                child_node.SelectImageIndex = -1;
                child_node.StateImageIndex = 53;
            }

            child_node.Tag = a;
        }
        private void AddStructureNode(StructureElement a, TreeListNode node) {
            // The same text serves as the label and, after role resolution, as the key for the
            // state image.
            string pageNumberStr = a.ReadPageNumber();
            object[] str_array = new object[] { pageNumberStr };
            TreeListNode child_node;
            if (node == null) {
                // Example: a custom name whose map entry points to a standard role gets that
                // role's index from TokenIndexes. A name that resolves to an empty string gets -1,
                // so no state image is shown.
                child_node = structureTree.AppendNode(str_array, -1, -1, -1, pageReferenceToImageList(readPageNumberString(pageNumberStr)));
            } else {
                child_node = node.Nodes.Add(str_array);
                child_node.ImageIndex = -1;
                child_node.SelectImageIndex = -1;
                child_node.StateImageIndex = pageReferenceToImageList(readPageNumberString(pageNumberStr));
            }

            child_node.Tag = a;
            // Unlike the content leaves, a structure node shows an expand button whenever its
            // element has kids.
            child_node.HasChildren = a.Kids.Count > 0;
            // Top-level structure nodes start expanded, while nested ones start collapsed.
            child_node.Expanded = node == null;

        }
        /// <summary>
        /// Returns -1 for roles that have no icon in TokenIndexes, including the empty string
        /// returned for unresolved roles. The node is then shown without a state image.
        /// </summary>
        private int pageReferenceToImageList(string a) {
            int index;
            if (TokenIndexes.TryGetValue(a, out index)) {
                return index;
            }
            return -1;
        }

        /// <summary>
        /// Maps a role name to a standard role through the role map roleHierarchy. A standard name is
        /// returned as is. A custom name is followed entry by entry until a standard role appears;
        /// if the chain leaves the map, the result is an empty string.
        /// </summary>
        private string readPageNumberString(string text) {
            if (RoleEntry.IsStandardRole(text))
                return text;
            string val_from_dict;
            // If text is not a key in the map, val_from_dict stays null and the method returns an
            // empty string.
            roleHierarchy.TryGetValue(text, out val_from_dict);
            // Each hop looks up the next role; a missing key or a repeated role ends the chain
            // with an empty string.
            HashSet<string> seen = new HashSet<string>();
            // Example with A mapped to B and B mapped to A: B is recorded and looked up, giving A.
            // A is recorded and looked up, giving B. Adding B to seen then fails, so the result is
            // an empty string instead of an endless loop.
            while (val_from_dict != null && !RoleEntry.IsStandardRole(val_from_dict)) {
                if (!seen.Add(val_from_dict) || !roleHierarchy.TryGetValue(val_from_dict, out val_from_dict))
                    return "";
            }
            return val_from_dict != null ? val_from_dict : "";
        }

        //---------------- Hotkeys handling ------------------
        private void TreeList_KeyDown(object sender, KeyEventArgs e) {

            // Without a focused node there is nothing for the hotkeys to act on.
            TreeListNode node = structureTree.FocusedNode;
            if (node == null)
                return;
            // Each branch tests the key together with the node's state. When the state does not
            // fit, such as Left on a collapsed node, no branch runs and e.Handled stays false, so
            // the tree handles the key itself.
            if (e.KeyData == Keys.Left && node.Expanded == true && node.HasChildren == true) {
                node.Expanded = false;
                e.Handled = true;
                return;
            } else
            if (e.KeyData == Keys.Right && node.Expanded == false && node.HasChildren == true) {
                node.Expanded = true;
                e.Handled = true;
                return;
            } else
            if (e.KeyData == (Keys.Control | Keys.Left) && node.Expanded == true && node.HasChildren == true) {
                // The node is collapsed first. Then the collapse of marked nodes below it runs
                // inside BeginUpdate/EndUpdate under a wait cursor, because it can touch many
                // nodes.
                this.Cursor = Cursors.WaitCursor;
                node.Expanded = false;
                structureTree.BeginUpdate();
                CollapseMarkedNodes(node);
                structureTree.EndUpdate();
                this.Cursor = Cursors.Default;
                e.Handled = true;
                return;
            } else
            if (e.KeyData == (Keys.Control | Keys.Right) && node.Expanded == false && node.HasChildren == true) {
                // Mirror of the Ctrl+Left branch: the node is expanded, then marked nodes below it
                // are expanded in one update.
                this.Cursor = Cursors.WaitCursor;
                node.Expanded = true;
                structureTree.BeginUpdate();
                ExpandMarkedNodes(node);
                structureTree.EndUpdate();
                this.Cursor = Cursors.Default;
                e.Handled = true;
                return;
            } else if (e.KeyData == (Keys.Control | Keys.Up)) {
                // The key counts as handled only when a parent exists. On a top-level node it
                // falls through unhandled.
                if (node.ParentNode != null) {
                    structureTree.FocusedNode = node.ParentNode;
                    e.Handled = true;
                    return;
                }
            } else if (e.KeyData == (Keys.Control | Keys.Down)) {
                // The key is consumed even when the node has no children, in which case focus does
                // not move.
                if (node.HasChildren == true) {
                    node.Expanded = true;
                    structureTree.FocusedNode = node.FirstNode;
                }
                e.Handled = true;
                return;
            } else if (e.KeyData == (Keys.Shift | Keys.Up)) {
                // Shift+Up and Shift+Down move only among siblings. At the first or last sibling,
                // focus stays but the key is still consumed.
                if (node.PrevNode != null) {
                    structureTree.FocusedNode = node.PrevNode;
                }
                e.Handled = true;
                return;
            } else if (e.KeyData == (Keys.Shift | Keys.Down)) {
                if (node.NextNode != null) {
                    structureTree.FocusedNode = node.NextNode;
                }
                e.Handled = true;
                return;
            } else if (e.KeyData == (Keys.F3)) {
                this.Cursor = Cursors.WaitCursor;
                TreeListNode pg = FindMatchingNode(node);
                // e.Handled is set only when a match is found; otherwise the key passes on to the
                // tree.
                if (pg != null) {
                    pg.Selected = true;
                    structureTree.FocusedNode = pg;
                    e.Handled = true;
                }
                this.Cursor = Cursors.Default;
                return;
            } else if (e.KeyData == (Keys.Shift | Keys.F3)) {
                //backwards
                this.Cursor = Cursors.WaitCursor;
                TreeListNode pg = FindMay(node);
                if (pg != null) {
                    pg.Selected = true;
                    structureTree.FocusedNode = pg;
                    e.Handled = true;
                }
                this.Cursor = Cursors.Default;
                return;
            }
        }

        private TreeListNode FindMay(TreeListNode node) {
            // The focused node's Tag is the value every candidate is compared against.
            return FindNextMay(node, node.Tag);
        }

        private TreeListNode FindNextMay(TreeListNode node, object parent) {
            // The search starts at the sibling just before node and runs toward the first sibling,
            // then repeats the same scan one level up.
            TreeListNode grandFather = node.ParentNode;
            if (grandFather != null) {
                int pos = grandFather.Nodes.IndexOf(node);
                if (pos > 0) {
                    for (int i = pos - 1; i >= 0; i--) {
                        TreeListNode gfChild = grandFather.Nodes[i];
                        // Only a StructureElement tag can match. With any other tag every sibling
                        // is skipped, and the search climbs to the top and returns null.
                        if (parent is StructureElement th) {
                            // A match that FindPreviousMatch finds inside a sibling's subtree wins
                            // over the sibling itself.
                            TreeListNode res = FindPreviousMatch(gfChild, parent);
                            if (res != null) return res;
                            string a = th.ReadPageNumber();
                            if (gfChild.Tag is StructureElement tv) {
                                string b = tv.ReadPageNumber();
                                // string.Equals also treats two null texts as equal.
                                if (string.Equals(b, a)) {
                                    return gfChild;
                                }
                            }
                        }
                    }
                }
                // The recursion scans the parent's earlier siblings but never compares the parent
                // itself. A top-level node has no parent, so the search ends there with null.
                TreeListNode chk = FindNextMay(grandFather, parent);
                if (chk != null) {
                    return chk;
                }
            }
            return null;
        }

    }
}
