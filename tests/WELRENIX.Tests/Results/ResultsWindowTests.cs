/*
 * Opens the results window two ways and checks its tree of roots, checks and issues. OpenAndClick
 * runs the real program, opens a file and clicks a main-window button once the check has finished.
 * It then hands the newly opened form to a test. The second test builds the form itself around
 * Findings, a check that warns, fails and stops, wrapped in the Root aggregate. All flattens the
 * tree so issues can be found by their IErrorInfo tag wherever they hang.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using AccessibilityReports;
using Checks;
using Checks.Aggregation;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using ErrorKinds;
using ErrorLevels;
using ErrorReporting;
using PdfAccessibilityChecks;
using PdfDocuments;
using Reporting;
using ResultsViewer;
using WELRENIX.Tests.Checks;
using Xunit;
using static WELRENIX.Tests.Dialogs.MainWindow;
using static WELRENIX.Tests.Startup.ProgramTests;

namespace WELRENIX.Tests.Results
{
    public class ResultsWindowTests
    {
        /// <summary>
        /// Starts the program, opens the file in its main window, clicks the named button once the
        /// check has run (after prepare, if given) and hands the window it opened to check; then
        /// closes the main window.
        /// </summary>
        internal static void OpenAndClick<T>(byte[] file, string button, Action<T> check, Action<ReportForm> prepare = null) where T : Form
        {
            // A temporary file holds the bytes; it is deleted once the program has ended.
            var path = Path.GetTempFileName();
            File.WriteAllBytes(path, file);
            Task open = null;
            Exception failure = null;
            RunMain(new[] { "en" }, window =>
            {
                // Only the first call acts; everything after it is driven by the open task's
                // continuation.
                if (open != null)
                    return;
                open = ((ReportForm) window).OpenDocument(path);
                // The continuation runs on a pool thread, so its work is posted back to the
                // window's thread with BeginInvoke.
                open.ContinueWith(done => window.BeginInvoke((Action) (() =>
                {
                    try
                    {
                        // Rethrows a failed open, wrapped in an AggregateException, so it is
                        // recorded like any other failure.
                        done.Wait();
                        prepare?.Invoke((ReportForm) window);
                        Descendants(window).OfType<SimpleButton>().Single(b => b.Text == button).PerformClick();
                        // Exactly one form of type T must be open after the click; it is disposed
                        // once check returns.
                        using (var shown = Application.OpenForms.OfType<T>().Single())
                            check(shown);
                    }
                    catch (Exception ex)
                    {
                        // Kept rather than thrown on the UI thread, and rethrown after RunMain
                        // returns, so an assertion failure reaches the test.
                        failure = ex;
                    }
                    // Runs whether or not the steps failed, which lets RunMain return.
                    window.Close();
                })));
            });
            File.Delete(path);
            if (failure != null)
                throw failure;
        }

        /// <summary>
        /// Flattens the tree depth first, each node before its children, recursing through Nodes.
        /// </summary>
        private static IEnumerable<TreeListNode> All(IEnumerable<TreeListNode> nodes) => nodes.SelectMany(n => new[] { n }.Concat(All(n.Nodes)));

        /// <summary>
        /// prepare selects the last row of the main window's last tree before Results is clicked.
        /// The results tree must then hold the PDF/UA, WCAG and Quality roots in that order and
        /// focus a node showing the same value.
        /// </summary>
        [Fact]
        public void TheResultsButtonShowsEveryRootWithItsChecksAndIssues()
        {
            object selected = null;
            OpenAndClick<ResultsForm>(CheckFrameworkTests.TaggedFile(), "Results", results =>
            {
                var tree = Descendants(results).OfType<TreeList>().Single();
                Assert.Equal(new object[] { ToolCategory.PdfUa, ToolCategory.Wcag, ToolCategory.Quality }, tree.Nodes.Select(n => n.Tag));
                var nodes = All(tree.Nodes).ToList();
                var issues = nodes.Where(n => n.Tag is IErrorInfo).ToList();
                Assert.NotEmpty(issues);
                // Each issue hangs under its check, whose link leads to the listing of its root.
                Assert.All(issues, issue => Assert.True(File.Exists(new Uri(ResultNodes.GetHelpLink(issue)).LocalPath)));
                // An issue's first column shows its caption.
                Assert.All(issues, issue => Assert.Equal(((IErrorInfo) issue.Tag).Caption, issue.GetValue(0)));
                // The category row selected in the main window is the one focused here.
                Assert.Equal(selected, tree.FocusedNode.GetValue(0));
            }, window =>
            {
                var row = Descendants(window).OfType<TreeList>().Last().Nodes.Last();
                row.Selected = true;
                selected = row.GetValue(0);
            });
        }

        /// <summary>
        /// A check that warns of a region of the first page, fails with no page and is stopped.
        /// </summary>
        private class Findings : PdfCheckBase
        {
            /// <summary>
            /// Both id and caption read "findings", the caption the form below is asked to focus.
            /// </summary>
            public override string Id => "findings";
            public override string Caption => "findings";

            /// <summary>
            /// Warns at a region of page 0, fails with page -1, then terminates; the termination's
            /// message appears as the caption of the stopped issue.
            /// </summary>
            public override void OnDocumentStart()
            {
                Warn("warned", 0, new Rectangle2(100, 600, 300, 700), null);
                Fail("failed", -1, null, null);
                Terminate(new InvalidOperationException("stopped"));
            }
        }

        /// <summary>
        /// An aggregate of the single check passed in, so the results tree gets one root holding
        /// it.
        /// </summary>
        private class Root : AggregateCheckResult
        {
            internal Root(NodeTraversal.ICheck check)
            {
                AddResult(check);
            }

            public override string Id => "root";
            public override string Caption => "root";
        }

        [Fact]
        public void EachIssueShowsItsSeverityAndTheSelectedOneItsHelpAndPreview()
        {
            var file = CheckFrameworkTests.TaggedFile();
            var root = new Root(new Findings());
            using (var document = PdfDocument.OpenStream(new MemoryStream(file)))
                new CheckRunner(null).CheckDocumentAsync(document, root, CancellationToken.None).Wait();
            OnUiThread(() =>
            {
                // The form gets one root shown as WCAG with a count of 1, the root's terminations,
                // a page layout of the same file and the caption to focus.
                using (var layout = new PageLayout(new MemoryStream(file)))
                using (var results = new ResultsForm(new (ChildTraversal.IChildNodeSequence, ToolCategory, int)[] { (root, ToolCategory.Wcag, 1) }, root.Terminations, layout, "findings"))
                {
                    results.Show();
                    var tree = Descendants(results).OfType<TreeList>().Single();
                    // The captions differ here, so the dictionary keys each issue by its caption.
                    var issues = All(tree.Nodes).Where(n => n.Tag is IErrorInfo).ToDictionary(n => ((IErrorInfo) n.Tag).Caption);
                    // Warning, Cross and the question mark of svgImageCollection1; a stopped check
                    // shows the question mark too.
                    Assert.Equal(1, issues["warned"].StateImageIndex);
                    Assert.Equal(4, issues["failed"].StateImageIndex);
                    Assert.Equal(5, issues["stopped"].StateImageIndex);
                    // The focused node is the findings check, showing the question mark because it
                    // was stopped.
                    Assert.Equal(("findings", 5), (tree.FocusedNode.GetValue(0), tree.FocusedNode.StateImageIndex));

                    var label = Descendants(results).OfType<LabelControl>().Single();
                    var preview = Descendants(results).OfType<PanelControl>().Single(p => p.Name == "panelControlAnalyzeErrors");
                    tree.FocusedNode = issues["warned"];
                    Assert.Equal(("warned", Properties.Resources.HelpToolTipWCAG), (label.Text, label.ToolTip));
                    // Draws the preview panel and scans every pixel for the outline colour drawn
                    // round the warned region.
                    using (var image = new Bitmap(preview.Width, preview.Height))
                    {
                        preview.DrawToBitmap(image, new Rectangle(Point.Empty, preview.Size));
                        var outline = Color.FromArgb(209, 65, 41).ToArgb();
                        Assert.Contains(Enumerable.Range(0, image.Width * image.Height), i => image.GetPixel(i % image.Width, i / image.Width).ToArgb() == outline);
                    }

                    // A stopped check's issue has no help: the link gives way to the error report.
                    tree.FocusedNode = issues["stopped"];
                    Assert.Equal(string.Empty, label.ToolTip);
                    // Clicking the label opens the details dialog modally, so this Idle handler,
                    // run inside that dialog's loop, reads its text box and closes it.
                    string details = null;
                    EventHandler idle = (sender, e) =>
                    {
                        var dialog = Application.OpenForms.OfType<ReportExporter>().FirstOrDefault();
                        if (dialog == null)
                            return;
                        details = Descendants(dialog).OfType<TextBox>().Single().Text;
                        dialog.Close();
                    };
                    Application.Idle += idle;
                    // Raising OnClick through reflection fires Click without a mouse or a visible
                    // label.
                    typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(label, new object[] { EventArgs.Empty });
                    // Removed right away so the handler cannot act on later dialogs.
                    Application.Idle -= idle;
                    Assert.Contains("stopped", details);
                }
            });
        }
    }
}
