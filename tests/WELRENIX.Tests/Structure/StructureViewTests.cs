/*
 * Drives the real main window and its structure window through the message loop to check what the
 * structure view shows for small tagged PDFs. It covers the tag tree, role map and page lists,
 * lazy loading of kids, and icons for roles that reach no standard type. It also covers the
 * property and attribute panes, annotation rows, keyboard navigation, the green preview highlight
 * and the error message for an unreadable file. ShowStructure opens a file and hands the structure
 * window to a check on each idle pass, and each test asserts on what its check stored after Run
 * returns.
 */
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
        /// One page: a Document element holding a Heading (mapped to H1, with a title and layout
        /// attributes) and two paragraphs, each with its own marked content.
        /// </summary>
        private static string TaggedFile(string roleMap = null) => WriteFile(
            "/P <</MCID 0>> BDC BT /F1 12 Tf 72 700 Td (Title) Tj ET EMC /P <</MCID 1>> BDC BT /F1 12 Tf 72 600 Td (One) Tj ET EMC /P <</MCID 2>> BDC BT /F1 12 Tf 72 500 Td (Two) Tj ET EMC",
            "", roleMap ?? "/Heading " + Type("H1"),
            $"<< /Type /StructElem /S {Type("Document")} /P 5 0 {R} /K [7 0 {R} 8 0 {R} 9 0 {R}] >>",
            $"<< /Type /StructElem /S /Heading /P 6 0 {R} /Pg 3 0 {R} /K 0 /T (Intro) /A << /O /Layout /Placement /Block /Padding [1.5 2.5 3.5 4.5] >> >>",
            $"<< /Type /StructElem /S {Type("P")} /P 6 0 {R} /Pg 3 0 {R} /K 1 >>",
            $"<< /Type /StructElem /S {Type("P")} /P 6 0 {R} /Pg 3 0 {R} /K 2 >>");

        /// <summary>
        /// Starts the program, opens the file in the main window, clicks Structure and hands the
        /// structure window to check each time the loop is idle until check says it is done.
        /// </summary>
        private static void ShowStructure(string path, Func<StructuralViewForm, bool> check)
        {
            // Kept outside the callback so the document is opened once; later passes only wait for
            // the task.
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
                    // Structure is clicked only on a pass that finds no structure window, so a
                    // check that returns false sees the same window again on the next pass.
                    var structure = Application.OpenForms.OfType<StructuralViewForm>().FirstOrDefault();
                    if (structure == null)
                    {
                        Descendants(window).OfType<SimpleButton>().Single(b => b.Text == "Structure").PerformClick();
                        structure = Application.OpenForms.OfType<StructuralViewForm>().Single();
                    }
                    // Until check returns true, each idle pass calls it again; true closes both
                    // windows.
                    if (check(structure))
                    {
                        structure.Close();
                        window.Close();
                    }
                });
            }
            File.Delete(path);
        }

        /// <summary>
        /// Picks the one tree list whose top nodes carry a matching tag. Single throws when none or
        /// several match, which keeps each lookup to its own pane: structure elements for the tag
        /// tree, null tags for the role map, page nodes for the pages.
        /// </summary>
        private static TreeList Tree(Form form, Func<object, bool> tagged) =>
            Descendants(form).OfType<TreeList>().Single(tree => tree.Nodes.Any(node => tagged(node.Tag)));

        /// <summary>
        /// Calls the protected OnKeyDown by reflection so the tree's key handling runs without real
        /// keyboard input.
        /// </summary>
        private static void Press(Control tree, Keys keys) =>
            typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(tree, new object[] { new KeyEventArgs(keys) });

        [Fact]
        public void TheStructureButtonShowsTheTagTreeTheRoleMapAndThePages()
        {
            TreeListNode root = null;
            TreeListNode[] roles = null, pages = null;
            bool wide = false;
            ShowStructure(TaggedFile(), structure =>
            {
                var tree = Tree(structure, tag => tag is StructureElement);
                root = tree.Nodes.Single();
                // Measured inside the callback, while the window is still open.
                wide = tree.Size == tree.Parent.ClientSize && tree.Width > structure.ClientSize.Width / 3 && tree.Height > structure.ClientSize.Height / 2;
                roles = Tree(structure, tag => tag == null).Nodes.ToArray();
                pages = Tree(structure, tag => tag is PageNodes.IPageNode).Nodes.ToArray();
                return true;
            });
            // The top element opens at once with its kids; theirs wait until they are opened.
            Assert.True(root.Expanded);
            Assert.Equal(((StructureElement)root.Tag).GetStructureType(), root.GetValue(0));
            Assert.Equal(3, root.Nodes.Count);
            Assert.All(root.Nodes, kid => Assert.True(kid.Tag is StructureElement && kid.HasChildren && kid.Nodes.Count == 0 && !kid.Expanded));
            // The role map pane lists the one mapped type by its own name.
            Assert.Equal("Heading", roles.Single().GetValue(0));
            Assert.True(pages.Single().HasChildren);
            // The tag tree fills its tab, which fills the split container's pane in the window.
            Assert.True(wide);
        }

        [Theory]
        [InlineData("/Heading /Custom /Custom /Odd")]
        // A cycle that doesn't pass through the element's own type.
        [InlineData("/Heading /Custom /Custom /Odd /Odd /Custom")]
        public void ARoleMapChainThatLeavesTheMapOrLoopsLeavesTheElementWithoutIcon(string roleMap)
        {
            TreeListNode heading = null;
            TreeList properties = null;
            // Heading maps to Custom and Custom to Odd, which is neither mapped further nor
            // standard; the second case adds Odd back to Custom, a loop that never returns to
            // Heading.
            ShowStructure(TaggedFile(roleMap), structure =>
            {
                var tree = Tree(structure, tag => tag is StructureElement);
                heading = tree.Nodes.Single().Nodes[0];
                tree.FocusedNode = heading;
                // Single requires exactly one tree list to have a General row at its top level.
                properties = Descendants(structure).OfType<TreeList>().Single(list => list.Nodes.Any(node => Equals(node.GetValue(0), Properties.Resources.StructuralView_UpdateProperties_General)));
                return true;
            });
            Assert.Equal("Heading", heading.GetValue(0));
            // A state image index of -1 means no role icon is drawn.
            Assert.Equal(-1, heading.StateImageIndex);
            // Selecting it shows its properties, the role among them.
            Assert.Contains(Properties.Resources.StructuralView_UpdateProperties_Role, properties.Nodes[0].Nodes.Select(row => row.GetValue(0)));
        }
    

        [Fact]
        public void OpeningAnElementOrAPageLoadsItsKidsThen()
        {
            TreeListNode heading = null, page = null;
            ShowStructure(TaggedFile(), structure =>
            {
                heading = Tree(structure, tag => tag is StructureElement).Nodes.Single().Nodes[0];
                // Opening the nodes inside the callback makes their kids load before the window
                // closes.
                heading.Expanded = true;
                page = Tree(structure, tag => tag is PageNodes.IPageNode).Nodes.Single();
                page.Expanded = true;
                return true;
            });
            // The heading's only kid is its marked content, MCID 0, shown as its tag in brackets.
            var content = Assert.Single(heading.Nodes);
            Assert.IsType<PageItems.PageItem>(content.Tag);
            Assert.Equal("(P)", content.GetValue(0));
            // A page lists its tagged marked content by the text it shows.
            Assert.Equal(new object[] { "Title", "One", "Two" }, page.Nodes.Select(node => node.GetValue(0)));
        }

        [Fact]
        public void SelectingAnElementHighlightsItsContentOnThePagePreview()
        {
            System.Drawing.Bitmap preview = null;
            bool selected = false;
            ShowStructure(TaggedFile(), structure =>
            {
                var tree = Tree(structure, tag => tag is StructureElement);
                // The first pass only focuses the first paragraph and returns false so the preview
                // can be drawn; later passes wait while the progress panel is visible.
                if (!selected)
                {
                    tree.FocusedNode = tree.Nodes.Single().Nodes[1];
                    selected = true;
                    return false;
                }
                if (Descendants(structure).OfType<DevExpress.XtraWaitForm.ProgressPanel>().Single().Visible)
                    return false;
                // The preview bitmap sits in a private field and is read by reflection.
                preview = (System.Drawing.Bitmap)typeof(StructuralViewForm).GetField("previewImage", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(structure);
                return true;
            });
            // Structure elements are washed over in half-transparent green.
            bool green = false;
            for (int x = 0; x < preview.Width && !green; x++)
                for (int y = 0; y < preview.Height && !green; y++)
                {
                    var pixel = preview.GetPixel(x, y);
                    // Green must lead red by more than 15 and blue by more than 30: a pixel of
                    // 100, 150, 100 counts, a gray 128, 128, 128 does not.
                    green = pixel.G > pixel.R + 15 && pixel.G > pixel.B + 30;
                }
            Assert.True(green);
        }

        [Fact]
        public void SelectingAnElementShowsItsPropertiesAndAttributes()
        {
            TreeListNode[] properties = null;
            ShowStructure(TaggedFile(), structure =>
            {
                var tree = Tree(structure, tag => tag is StructureElement);
                tree.FocusedNode = tree.Nodes.Single().Nodes[0];
                properties = Descendants(structure).OfType<TreeList>().Single(list => list.Nodes.Any(node => Equals(node.GetValue(0), Properties.Resources.StructuralView_UpdateProperties_General))).Nodes.ToArray();
                return true;
            });
            Assert.Equal(new object[] { Properties.Resources.StructuralView_UpdateProperties_General, Properties.Resources.StructuralView_AddAttributes_Attributes }, properties.Select(node => node.GetValue(0)));
            Assert.Contains("Intro", properties[0].Nodes.Select(row => (string)row.GetValue(1)).Single(value => value.Contains("Intro")));
            // Padding is given before, after, start, end and shown left, top, right, bottom.
            var layout = Assert.Single(properties[1].Nodes);
            // The Layout attributes form one group with two rows, Placement then Padding.
            Assert.Equal(2, layout.Nodes.Count);
            string padding = (string)layout.Nodes[1].GetValue(1);
            // With Padding [1.5 2.5 3.5 4.5] the expected order is 3.5, 1.5, 4.5, 2.5; the padding
            // string is the failure message.
            Assert.True(padding.IndexOf("3.5") < padding.IndexOf("1.5") && padding.IndexOf("1.5") < padding.IndexOf("4.5") && padding.IndexOf("4.5") < padding.IndexOf("2.5"), padding);
        }

        [Theory]
        [InlineData("/Link /Rect [72 100 200 120] /Contents (Go) /StructParent 1 /A << /S /GoTo /D [3 0 {0} /Fit] >>")]
        // A widget that is no field and has no parent field has no name for the user.
        [InlineData("/Widget /Rect [72 100 200 120] /Contents (Go) /StructParent 1")]
        public void AnAnnotationShowsItsContentsAndWhatItsKindAdds(string annotation)
        {
            TreeListNode link = null;
            TreeListNode[] properties = null;
            // The Document element's only kid is an object reference to object 7, the annotation;
            // string.Format puts R into the link's GoTo destination.
            string path = WriteFile("", "7 0 " + R, "",
                $"<< /Type /StructElem /S {Type("Document")} /P 5 0 {R} /K << /Type /OBJR /Obj 7 0 {R} /Pg 3 0 {R} >> >>",
                "<< /Type /Annot /Subtype " + string.Format(annotation, R) + " >>");
            ShowStructure(path, structure =>
            {
                var tree = Tree(structure, tag => tag is StructureElement);
                link = tree.Nodes.Single().Nodes.Single();
                tree.FocusedNode = link;
                // The properties pane is the list holding a row whose value contains Go, the
                // annotation's Contents.
                properties = Descendants(structure).OfType<TreeList>().Single(list => list.Nodes.Any(node => ((string)node.GetValue(1))?.Contains("Go") == true)).Nodes.ToArray();
                return true;
            });
            // The properties are its contents and where its GoTo action leads, or its field's name.
            Assert.IsType<AnnotationModels.AnnotationHolder>(link.Tag);
            Assert.Equal(2, properties.Length);
        }

        [Theory]
        [InlineData(Keys.Control | Keys.Down, 1, 0)]
        [InlineData(Keys.Shift | Keys.Down, 2, -1)]
        [InlineData(Keys.Shift | Keys.Up, 0, -1)]
        [InlineData(Keys.Control | Keys.Up, -1, -1)]
        [InlineData(Keys.F3, 2, -1)]
        public void TheNavigationKeysMoveTheFocus(Keys keys, int kid, int grandKid)
        {
            // The focus starts on the first paragraph (kid 1); the node it ends on is given by
            // its kid of the top element and that one's kid, -1 for none.
            TreeListNode root = null, focused = null;
            ShowStructure(TaggedFile(), structure =>
            {
                var tree = Tree(structure, tag => tag is StructureElement);
                root = tree.Nodes.Single();
                // Focus starts on the first paragraph, whose kids are not loaded yet.
                tree.FocusedNode = root.Nodes[1];
                Press(tree, keys);
                focused = tree.FocusedNode;
                return true;
            });
            // Control+Down lands on the paragraph's first kid, so it must load kids as it goes
            // down. Shift+Down and F3 reach the next paragraph, Shift+Up the heading, and
            // Control+Up the Document.
            TreeListNode expected = kid < 0 ? root : grandKid < 0 ? root.Nodes[kid] : root.Nodes[kid].Nodes[grandKid];
            Assert.Same(expected, focused);
        }

        [Fact]
        public void LeftAndRightCloseAndOpenTheFocusedElement()
        {
            // afterLeft starts true and afterRight false, so each assert passes only if the key
            // changed the state.
            bool afterLeft = true, afterRight = false;
            ShowStructure(TaggedFile(), structure =>
            {
                var tree = Tree(structure, tag => tag is StructureElement);
                tree.FocusedNode = tree.Nodes.Single();
                // The top element opens at once, so Left has an open node to close.
                Press(tree, Keys.Left);
                afterLeft = tree.FocusedNode.Expanded;
                Press(tree, Keys.Right);
                afterRight = tree.FocusedNode.Expanded;
                return true;
            });
            Assert.False(afterLeft);
            Assert.True(afterRight);
        }

        [Fact]
        public void AFileThatCannotBeReadShowsTheMessageInsteadOfTheWindow()
        {
            string path = Path.GetTempFileName();
            // Text that is not a PDF makes parsing fail when Structure is clicked.
            File.WriteAllText(path, "not a PDF");
            string caption = null;
            bool shown = false;
            Task open = null;
            using (TermsChoice(1))
            {
                Run(window =>
                {
                    if (window == null || !window.Visible)
                        return;
                    // The message box is found by its caption; while it is up, the callback
                    // records whether a structure window opened too, then closes the box.
                    var message = Application.OpenForms.Cast<Form>().FirstOrDefault(form => form.Text == Properties.Resources.MainForm_buttonStructuralView_Click_Parsing_Error);
                    if (message != null)
                    {
                        caption = message.Text;
                        shown = Application.OpenForms.OfType<StructuralViewForm>().Any();
                        message.Close();
                        return;
                    }
                    if (open == null)
                        open = window.OpenDocument(path);
                    // Once a caption is recorded, later passes do nothing, so Structure is clicked
                    // once.
                    if (!open.IsCompleted || caption != null)
                        return;
                    // The message is modal: the click returns once it is closed.
                    Descendants(window).OfType<SimpleButton>().Single(b => b.Text == "Structure").PerformClick();
                    // By the time the click returns the message has been shown and closed, so the
                    // main window can close.
                    window.Close();
                });
            }
            File.Delete(path);
            Assert.Equal(Properties.Resources.MainForm_buttonStructuralView_Click_Parsing_Error, caption);
            Assert.False(shown);
        }
    }
}
