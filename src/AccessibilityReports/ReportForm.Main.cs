using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using LoadingSplash;
using Microsoft.Win32;
using OptionPicker;
using TermsDialogs;

namespace AccessibilityReports
{
    /// <summary>
    /// The main window: the document's PDF/UA summary and checkpoint tree beside its WCAG
    /// summary and results tree.
    /// </summary>
    internal partial class ReportForm : XtraForm
    {
        private readonly LabelControl fileNameLabel = new LabelControl();
        private readonly LabelControl titleLabel = new LabelControl();
        private readonly LabelControl resultLabel = new LabelControl();
        private readonly LabelControl passedLabel = new LabelControl();
        private readonly LabelControl warnedLabel = new LabelControl();
        private readonly LabelControl failedLabel = new LabelControl();
        private readonly LabelControl documentInfoLabel = new LabelControl();
        private readonly LabelControl titleEdit = new LabelControl();
        private readonly LabelControl fileNameEdit = new LabelControl();
        private readonly LabelControl languageEdit = new LabelControl();
        private readonly LabelControl tagsEdit = new LabelControl();
        private readonly LabelControl pagesEdit = new LabelControl();
        private readonly LabelControl sizeEdit = new LabelControl();
        private readonly LabelControl summaryLabel = new LabelControl();
        private readonly TreeList checkpointTreeList = new TreeList();
        private readonly TreeList resultsTree = new TreeList();
        private readonly SaveFileDialog saveFileDialog = new SaveFileDialog();
        private readonly FlowLayoutPanel buttonPanel = new FlowLayoutPanel();

        public ReportForm()
        {
            // The splash stays up while the window is built and the terms are answered, until
            // the window appears.
            var splash = new LoadingSplashForm();
            splash.Show();
            splash.Update();
            Shown += (sender, e) => splash.Close();
            Text = Application.ProductName;
            ClientSize = new Size(1000, 640);
            buttonPanel.Dock = DockStyle.Top;
            buttonPanel.AutoSize = true;
            var columns = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, RowCount = 1 };
            columns.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50));
            columns.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50));
            columns.Controls.Add(CreateSide(checkpointTreeList, fileNameLabel, titleLabel, documentInfoLabel, resultLabel, passedLabel, warnedLabel, failedLabel), 0, 0);
            columns.Controls.Add(CreateSide(resultsTree, fileNameEdit, titleEdit, languageEdit, tagsEdit, pagesEdit, sizeEdit, summaryLabel), 1, 0);
            Controls.Add(columns);
            Controls.Add(buttonPanel);
            InitializeOpenButton();
            AddButton("Language", (sender, e) =>
            {
                using (var dialog = new ChoiceDialog())
                    dialog.ShowDialog(this);
            });
            InitializePreviewButton();
            InitializeResultsButton();
            InitializeStructureButton();
            InitializeStatisticsButton();
            InitializeReportButtons();
            ShowTerms();
        }

        // Each window and report adds its button in its own part of the class.
        partial void InitializeResultsButton();

        partial void InitializeStructureButton();

        partial void InitializeStatisticsButton();

        partial void InitializeReportButtons();

        /// <summary>
        /// Shows the terms before first use, until the user chooses not to see them again; that
        /// choice is kept in the program's registry key for the user.
        /// </summary>
        private void ShowTerms()
        {
            RegistryKey settings = Application.UserAppDataRegistry;
            if (Equals(settings.GetValue("TermsHidden"), 1))
                return;
            using (var terms = new TermsAcceptanceForm())
            {
                terms.ShowDialog();
                if (terms.IsDontShowChecked())
                    settings.SetValue("TermsHidden", 1);
            }
        }

        /// <summary>
        /// Adds a button to the row above the two sides.
        /// </summary>
        private void AddButton(string text, System.EventHandler click)
        {
            var button = new SimpleButton { Text = text, AutoSize = true };
            button.Click += click;
            buttonPanel.Controls.Add(button);
        }

        /// <summary>
        /// One side of the window: its labels stacked above its tree, whose columns are the
        /// caption and the passed, warned and failed counts.
        /// </summary>
        private static Control CreateSide(TreeList tree, params LabelControl[] labels)
        {
            var side = new Panel { Dock = DockStyle.Fill };
            tree.Dock = DockStyle.Fill;
            foreach (var name in new[] { "Caption", "Passed", "Warned", "Failed" })
                tree.Columns.Add(new TreeListColumn { Name = name, Caption = name, FieldName = name, Visible = true });
            side.Controls.Add(tree);
            for (var i = labels.Length - 1; i >= 0; i--)
            {
                labels[i].Dock = DockStyle.Top;
                side.Controls.Add(labels[i]);
            }
            return side;
        }
    }
}
