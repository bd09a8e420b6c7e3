/*
 * Turns the marked content of a PDF page's element tree into tree-list nodes whose captions are
 * built from that content, and closes the form on Escape. AddMarkedContentNodes walks the
 * elements. A marked-content container with an MCID becomes one node, with its caption built by
 * AppendText. Marked content without an MCID is searched further, but only when GetNodeAt on the
 * document's structure tree returns null.
 */
using System;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList.Nodes;

namespace App.Documents.Views
{
    /// <summary>
    /// Represents a form for displaying the structure tree of a PDF document.
    /// </summary>
    internal partial class StructuralViewForm : XtraForm
    {
        private void AddMarkedContentNodes(
            TreeListNode parentNode,
            ObjectKinds.ElementCollection elements)
        {
            // Elements that are not containers are skipped at this level.
            foreach (ElementChildren.ElementChild element in elements)
            {
                if (element.IsContainer())
                {
                    if (element.GetResources().IsMarkedContent() &&
                        element.AsContainer().MCID.HasValue)
                    {
                        StringBuilder stringBuilder = new();

                        AppendText(element.AsContainer().GetResources(), stringBuilder);

                        // Nodes are appended to the given parentNode; descents through MCID-less
                        // content reuse that same parent, so nested marked content appears as
                        // siblings rather than as deeper levels.
                        var newNode = pageListTree.AppendNode(new object[] { stringBuilder.ToString() }, parentNode);

                        newNode.ImageIndex = 1;
                        // The node's Tag keeps the source element alongside its caption.
                        newNode.Tag = element;
                    }
                    else if (element.GetResources().IsMarkedContent())
                    {
                        // A collection of another type throws InvalidCastException here.
                        var pageItem = (PageItems.PageItem)element.GetResources();

                        if (pageItem.GetNodeAt(document.GetNativeHandle().GetStructureTree()) == null)
                        {
                            AddMarkedContentNodes(parentNode, pageItem);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Flattens elements into plain text by recursing into containers. Text items add their
        /// Unicode text, paths and PostScript add a newline, images add a tab, shadings add a
        /// space, forms add 'Ē', and any other kind adds nothing. For example, text "A", a path,
        /// then text "B" yields "A" + Environment.NewLine + "B".
        /// </summary>
        private void AppendText(ObjectKinds.ElementCollection elements, StringBuilder builder)
        {
            foreach (ElementChildren.ElementChild element in elements)
            {
                if (element.IsContainer())
                {
                    AppendText(element.GetResources(), builder);
                }
                else if (element.IsContentItem() && element.AsContentItem().IsText())
                {
                    builder.Append(element.AsContentItem().GetText().UnicodeText);
                }
                else if (element.IsContentItem() && element.AsContentItem().IsPath())
                {
                    builder.Append(Environment.NewLine);
                }
                else if (element.IsContentItem() && element.AsContentItem().IsImage())
                {
                    builder.Append('\t');
                }
                else if (element.IsContentItem() && element.AsContentItem().IsShading())
                {
                    builder.Append(' ');
                }
                else if (element.IsContentItem() && element.AsContentItem().IsPostScript())
                {
                    builder.Append(Environment.NewLine);
                }
                else if (element.IsContentItem() && element.AsContentItem().IsForm())
                {
                    builder.Append('Ē');
                }
            }
        }

        /// <summary>
        /// Escape closes the form, yet the key still goes to the base handler, and its result is
        /// returned.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Escape)
            {
                Close();
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        protected override void Dispose(bool disposing)
        {
            // Components are released only on explicit disposal, not from a finalizer.
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }
    }
}
