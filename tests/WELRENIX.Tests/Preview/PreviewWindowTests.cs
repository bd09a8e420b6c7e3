/*
 * Writes a one-page tagged file whose P element shows Hello, and starts the main window through
 * MainWindow.Run. From its callback the test opens the preview of that file, reads the caption,
 * the single text box's text and size, and whether any progress wait form is still open, then
 * closes both windows. The asserts run after Run returns, outside the callback.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using PreviewWaitForms;
using WebViewHost;
using WELRENIX.Tests.Dialogs;
using Xunit;

namespace WELRENIX.Tests.Preview
{
    public class PreviewWindowTests
    {
        [Fact]
        public void ThePreviewShowsTheWrittenPageInItsWindowOnceTheWaitFormIsGone()
        {
            string path = TaggedPdfExporterTests.WriteFile("/P <</MCID 0>> BDC BT /F1 12 Tf 72 700 Td (Hello) Tj ET EMC", "", "",
                $"<< /Type /StructElem /S {TaggedPdfExporterTests.Type("P")} /P 5 0 {TaggedPdfExporterTests.R} /Pg 3 0 {TaggedPdfExporterTests.R} /K 0 >>");
            string caption = null, page = null;
            bool waiting = true, filled = false;
            using (MainWindow.TermsChoice(1))
            {
                MainWindow.Run(window =>
                {
                    // The callback does nothing until it is handed a window that is visible.
                    if (window == null || !window.Visible)
                        return;
                    WebViewForm preview = window.ShowPreview(path);
                    caption = preview.Text;
                    var box = MainWindow.Descendants(preview).OfType<TextBox>().Single();
                    page = box.Text;
                    // Filled means the box takes more than half of both the client width and the
                    // client height.
                    filled = box.Width > preview.ClientSize.Width / 2 && box.Height > preview.ClientSize.Height / 2;
                    waiting = Application.OpenForms.OfType<ProgressWaitForm>().Any();
                    preview.Close();
                    window.Close();
                });
            }
            Assert.Equal(WELRENIX.Properties.Resources.WindowCaptionPreview, caption);
            Assert.Contains("Hello", page);
            Assert.False(waiting);
            Assert.True(filled);
        }
    }
}
