using System.Linq;
using DevExpress.XtraTreeList;
using DocumentStatistics;
using ResourceKeys;
using Xunit;
using static WELRENIX.Tests.Dialogs.MainWindow;
using Resources = WELRENIX.Properties.Resources;

namespace WELRENIX.Tests.Results
{
    public class StatisticsWindowTests
    {
        private static readonly string R = StringLookup.GetMessage(54752);

        /// <summary>
        /// Each section row with its total, then its rows of name and count.
        /// </summary>
        private static string[] Rows(StatisticsForm statistics) =>
            Descendants(statistics).OfType<TreeList>().Single().Nodes
                .SelectMany(section => new[] { section }.Concat(section.Nodes))
                .Select(node => $"{node.GetValue(0)} {node.GetValue(1)}").ToArray();

        [Fact]
        public void TheStatisticsButtonCountsElementsByMappedRoleFieldsByKindAndAnnotationsBySubtype()
        {
            // A parent field is not counted itself but through its kids; the push-button flag
            // comes before the radio flag.
            var file = PdfFile.Build("1.7", string.Empty,
                $"<< /Type /Catalog /Pages 2 0 {R} /StructTreeRoot 4 0 {R} /AcroForm << /Fields [9 0 {R} 10 0 {R} 11 0 {R} 12 0 {R} 13 0 {R} 14 0 {R} 15 0 {R} 16 0 {R}] >> >>",
                $"<< /Type /Pages /Kids [3 0 {R}] /Count 1 /MediaBox [0 0 612 792] >>",
                $"<< /Type /Page /Parent 2 0 {R} /Annots [9 0 {R} 18 0 {R} 19 0 {R}] >>",
                $"<< /Type /StructTreeRoot /K 5 0 {R} /RoleMap << /Heading /H1 >> >>",
                $"<< /Type /StructElem /S /Document /P 4 0 {R} /K [6 0 {R} 7 0 {R}] >>",
                $"<< /Type /StructElem /S /Heading /P 5 0 {R} >>",
                $"<< /Type /StructElem /S /P /P 5 0 {R} >>",
                "<< >>",
                "<< /Type /Annot /Subtype /Widget /Rect [0 0 10 10] /T (text) /FT /Tx >>",
                "<< /T (push) /FT /Btn /Ff 65536 >>",
                "<< /T (radio) /FT /Btn /Ff 32768 >>",
                "<< /T (check) /FT /Btn >>",
                "<< /T (combo) /FT /Ch /Ff 131072 >>",
                "<< /T (list) /FT /Ch >>",
                "<< /T (signature) /FT /Sig >>",
                $"<< /T (parent) /FT /Tx /Kids [17 0 {R}] >>",
                $"<< /T (kid) /Parent 16 0 {R} >>",
                "<< /Type /Annot /Subtype /Link /Rect [0 0 10 10] >>",
                "<< /Type /Annot /Subtype /Link /Rect [0 0 10 10] >>");
            // Form Fields 8 are fields 9 to 15 and kid 17; parent 16 is left out. Text Field 2 is
            // fields 9 and 17, the kid taking /Tx from its parent. Annotations 3 are the page's
            // widget 9 and links 18 and 19, so widget 9 counts as field and annotation. Heading
            // counts as H1 through the RoleMap. Object 8 is empty and referred to by nothing.
            ResultsWindowTests.OpenAndClick<StatisticsForm>(file, "Statistics", statistics => Assert.Equal(new[]
            {
                $"{Resources.Statistics_InitStructureElements_Structure_Elements} 3", "Document 1", "H1 1", "P 1",
                $"{Resources.Statistics_InitFormfields_Form_Fields} 8", $"{Resources.Statistics_CountFormFields_Button} 1",
                $"{Resources.Statistics_CountFormFields_Check_Box} 1", $"{Resources.Statistics_CountFormFields_Combo_Box} 1",
                $"{Resources.Statistics_CountFormFields_List_Box} 1", $"{Resources.Statistics_CountFormFields_Radio_Button} 1",
                $"{Resources.Statistics_CountFormFields_Signature_Field} 1", $"{Resources.Statistics_CountFormFields_Text_Field} 2",
                $"{Resources.Statistics_InitAnnotations_Annotations} 3", "Link 2", "Widget 1"
            }, Rows(statistics)));
        }

        [Fact]
        public void ADocumentWithNothingToCountShowsEachSectionAtZero()
        {
            var file = PdfFile.Build("1.7", string.Empty,
                $"<< /Type /Catalog /Pages 2 0 {R} >>",
                $"<< /Type /Pages /Kids [3 0 {R}] /Count 1 /MediaBox [0 0 612 792] >>",
                $"<< /Type /Page /Parent 2 0 {R} >>");
            ResultsWindowTests.OpenAndClick<StatisticsForm>(file, "Statistics", statistics =>
            {
                // At zero each section shows its total row only.
                Assert.Equal(new[]
                {
                    $"{Resources.Statistics_InitStructureElements_Structure_Elements} 0",
                    $"{Resources.Statistics_InitFormfields_Form_Fields} 0",
                    $"{Resources.Statistics_InitAnnotations_Annotations} 0"
                }, Rows(statistics));
                // The tree fills the window.
                Assert.Equal(statistics.ClientSize, Descendants(statistics).OfType<TreeList>().Single().Size);
            });
        }
    }
}
