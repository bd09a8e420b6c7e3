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
            bool waiting = true;
            using (MainWindow.TermsChoice(1))
            {
                MainWindow.Run(window =>
                {
                    if (window == null || !window.Visible)
                        return;
                    WebViewForm preview = window.ShowPreview(path);
                    caption = preview.Text;
                    page = MainWindow.Descendants(preview).OfType<TextBox>().Single().Text;
                    waiting = Application.OpenForms.OfType<ProgressWaitForm>().Any();
                    preview.Close();
                    window.Close();
                });
            }
            Assert.Equal(WELRENIX.Properties.Resources.WindowCaptionPreview, caption);
            Assert.Contains("Hello", page);
            Assert.False(waiting);
        }
    }
}
