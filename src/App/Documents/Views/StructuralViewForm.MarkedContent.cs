using System;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList.Nodes;
using herJpUjahYtgTvSqrxu = PageItems;

namespace App.Documents.Views
{
    /// <summary>
    /// Represents a form for displaying the structure tree of a PDF document.
    /// </summary>
    internal partial class StructuralViewForm : XtraForm
    {
        /// <summary>
        /// Walks the elements in order and adds one tree node per marked-content element that
        /// passes the second check. Other marked-content elements are searched for nested ones,
        /// unless the lookup on the document handle returns a value.
        /// </summary>
        private void AddMarkedContentNodes(
            TreeListNode parentNode,
            ObjectKinds.ElementCollection elements)
        {
            foreach (ElementChildren.ElementChild element in elements)
            {
                if (element.pLn4bhHnLK0())
                {
                    if (element.A8R4bkuoVk4().IsMarkedContent() &&
                        element.C7O4bqe3RPJ().aLB4g6qOdGF())
                    {
                        StringBuilder stringBuilder = new();

                        AppendText(element.C7O4bqe3RPJ().JU24cELpBDn(), stringBuilder);

                        var newNode = pageListTree.AppendNode(new object[] { stringBuilder.ToString() }, parentNode);

                        newNode.ImageIndex = 1;
                        newNode.Tag = element;
                    }
                    else if (element.A8R4bkuoVk4().IsMarkedContent())
                    {
                        // Casting through object skips the compile-time check, so a collection of
                        // another type throws InvalidCastException here.
                        var pageItem = (herJpUjahYtgTvSqrxu.PageItem)(object)element.A8R4bkuoVk4();

                        if (pageItem.r104cssmJvb(document.GetNativeHandle().GMn4iU1QfM2()) == null)
                        {
                            // The recursion passes the same parent, so nested items become
                            // siblings in the tree rather than children.
                            AddMarkedContentNodes(parentNode, pageItem);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Appends child text depth-first in collection order. Only the first matching branch
        /// applies, and unmatched elements add nothing.
        /// </summary>
        private void AppendText(ObjectKinds.ElementCollection elements, StringBuilder builder)
        {
            foreach (ElementChildren.ElementChild element in elements)
            {
                if (element.pLn4bhHnLK0())
                {
                    AppendText(element.A8R4bkuoVk4(), builder);
                }
                else if (element.GFv4brerlNp() && element.zts4bdQSZ0N().yxx4ilwKrwJ())
                {
                    builder.Append(element.zts4bdQSZ0N().UDL4iuF6vTZ().UnicodeText);
                }
                else if (element.GFv4brerlNp() && element.zts4bdQSZ0N().WJi4ivmDqGd())
                {
                    builder.Append(Environment.NewLine);
                }
                else if (element.GFv4brerlNp() && element.zts4bdQSZ0N().LLe4cgNa2xu())
                {
                    builder.Append('\t');
                }
                else if (element.GFv4brerlNp() && element.zts4bdQSZ0N().DV54it8HZpX())
                {
                    builder.Append(' ');
                }
                else if (element.GFv4brerlNp() && element.zts4bdQSZ0N().gch4c7Jrd8W())
                {
                    // This kind also yields a newline, so the node text cannot tell it apart from
                    // the one above.
                    builder.Append(Environment.NewLine);
                }
                else if (element.GFv4brerlNp() && element.zts4bdQSZ0N().AfY4i39IlE1())
                {
                    builder.Append('Ē');
                }
            }
        }

        /// <summary>
        /// Escape closes the form but is still passed on to the base handler.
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
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }
    }
}
