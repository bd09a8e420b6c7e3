using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using AccessibilityReports;
using App.Documents.Views;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using ElementTypes;
using Xunit;
using static WELRENIX.Tests.Dialogs.MainWindow;
using static WELRENIX.Tests.Preview.TaggedPdfExporterTests;

namespace WELRENIX.Tests.Structure
{
    public class StructureViewTests
    {
        /// <summary>
        /// One page: a Document element holding a Heading (mapped to H1) and two paragraphs, each
        /// with its own marked content.
        /// </summary>
        private static string TaggedFile() => WriteFile(
            "/P <</MCID 0>> BDC BT /F1 12 Tf 72 700 Td (Title) Tj ET EMC /P <</MCID 1>> BDC BT /F1 12 Tf 72 600 Td (One) Tj ET EMC /P <</MCID 2>> BDC BT /F1 12 Tf 72 500 Td (Two) Tj ET EMC",
            "", "/Heading " + Type("H1"),
            $"<< /Type /StructElem /S {Type("Document")} /P 5 0 {R} /K [7 0 {R} 8 0 {R} 9 0 {R}] >>",
            $"<< /Type /StructElem /S /Heading /P 6 0 {R} /Pg 3 0 {R} /K 0 >>",
            $"<< /Type /StructElem /S {Type("P")} /P 6 0 {R} /Pg 3 0 {R} /K 1 >>",
            $"<< /Type /StructElem /S {Type("P")} /P 6 0 {R} /Pg 3 0 {R} /K 2 >>");

        /// <summary>
        /// Starts the program, opens the file in the main window, clicks Structure and hands the
        /// structure window to check each time the loop is idle until check says it is done.
        /// </summary>
        private static void ShowStructure(string path, Func<StructuralViewForm, bool> check)
        {
            Task open = null;
            using (TermsChoice(1))
            {
                Run(window =>
                {
                    if (window == null || !window.Visible)
                        return;
                    if (open == null)
                        open = window.OpenDocument(path);
                    if (!open.IsCompleted)
                        return;
                    var structure = Application.OpenForms.OfType<StructuralViewForm>().FirstOrDefault();
                    if (structure == null)
                    {
                        Descendants(window).OfType<SimpleButton>().Single(b => b.Text == "Structure").PerformClick();
                        structure = Application.OpenForms.OfType<StructuralViewForm>().Single();
                    }
                    if (check(structure))
                    {
                        structure.Close();
                        window.Close();
                    }
                });
            }
            File.Delete(path);
        }

        private static TreeList Tree(Form form, Func<object, bool> tagged) =>
            Descendants(form).OfType<TreeList>().Single(tree => tree.Nodes.Any(node => tagged(node.Tag)));

        private static void Press(Control tree, Keys keys) =>
            typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(tree, new object[] { new KeyEventArgs(keys) });

        [Fact]
        public void TheStructureButtonShowsTheTagTreeTheRoleMapAndThePages()
        {
            TreeListNode root = null;
            TreeListNode[] roles = null, pages = null;
            ShowStructure(TaggedFile(), structure =>
            {
                root = Tree(structure, tag => tag is StructureElement).Nodes.Single();
                roles = Tree(structure, tag => tag == null).Nodes.ToArray();
                pages = Tree(structure, tag => tag is PageNodes.IPageNode).Nodes.ToArray();
                return true;
            });
            // The top element opens at once with its kids; theirs wait until they are opened.
            Assert.True(root.Expanded);
            Assert.Equal(((StructureElement)root.Tag).GetStructureType(), root.GetValue(0));
            Assert.Equal(3, root.Nodes.Count);
            Assert.All(root.Nodes, kid => Assert.True(kid.Tag is StructureElement && kid.HasChildren && kid.Nodes.Count == 0 && !kid.Expanded));
            Assert.Equal("Heading", roles.Single().GetValue(0));
            Assert.True(pages.Single().HasChildren);
        }
    }
}
