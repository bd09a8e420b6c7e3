using System.IO;
using System.Linq;
using System.Threading.Tasks;
using AccessibilityReports;
using DevExpress.XtraTreeList;
using Xunit;
using static WELRENIX.Tests.Dialogs.MainWindow;
using static WELRENIX.Tests.Startup.ProgramTests;

namespace WELRENIX.Tests.Checks
{
    public class OpenDocumentTests
    {
        /// <summary>
        /// Starts the program, opens the file in its main window and hands the window to check
        /// once the open has finished, on the window's thread; then closes the window.
        /// </summary>
        private static void Open(byte[] file, System.Action<ReportForm> check)
        {
            var path = Path.GetTempFileName();
            File.WriteAllBytes(path, file);
            Task open = null;
            System.Exception failure = null;
            RunMain(new[] { "en" }, window =>
            {
                if (open != null)
                    return;
                open = ((ReportForm) window).OpenDocument(path);
                open.ContinueWith(done => window.BeginInvoke((System.Action) (() =>
                {
                    try
                    {
                        done.Wait();
                        check((ReportForm) window);
                    }
                    catch (System.Exception ex)
                    {
                        failure = ex;
                    }
                    window.Close();
                })));
            });
            File.Delete(path);
            if (failure != null)
                throw failure;
        }

        [Fact]
        public void OpeningAFileShowsTheSummaryAndTheCategoryRows()
        {
            Open(CheckFrameworkTests.TaggedFile(), window =>
            {
                // The checks that format a message read by a hidden name get none and stop, so
                // the summary tells of the terminated run after the counts.
                var texts = Descendants(window).Select(c => c.Text).ToList();
                Assert.Contains(Properties.Resources.ExecutionContext_CheckCompleted_Failed, texts);
                Assert.Contains(Properties.Resources.ErrorForm_CheckTerminated_Message, texts);
                Assert.All(Descendants(window).OfType<TreeList>(), tree => Assert.NotEqual(0, tree.Nodes.Count));
            });
        }

        [Fact]
        public void AFileThatIsNoPdfShowsWhyItDidNotOpen()
        {
            Open(System.Text.Encoding.ASCII.GetBytes("not a PDF"), window =>
            {
                var texts = Descendants(window).Select(c => c.Text).ToList();
                Assert.True(texts.Contains(Properties.Resources.MainForm_OpenDocument_Corrupted_PDF_document) || texts.Contains(Properties.Resources.MainForm_OpenDocument_));
                Assert.All(Descendants(window).OfType<TreeList>(), tree => Assert.Equal(0, tree.Nodes.Count));
            });
        }
    }
}
