/*
 * Builds the form's controls. The issue tree and a nested split holding the caption row above the
 * preview panel share one split container, and all events are connected here.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using WELRENIX.Properties;

namespace ResultsViewer;

partial class ResultsForm
{
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    private TreeList treeList;
    private TreeListColumn treeListColumnIssueCaption;
    private SplitContainerControl splitContainerControlForIssues;
    /// <summary>
    /// Holds the images in the order added: 0 Info, 1 Warning, 2 Ok, 3 Larm, 4 Cross, 5
    /// question_icon. GetResultItemIcon returns these positions, so reordering the Add calls
    /// changes the tree icons.
    /// </summary>
    private DevExpress.Utils.SvgImageCollection svgImageCollection1;
    private TreeListColumn treeListColumnPassedByRuleCount;
    private TreeListColumn treeListColumnWarnedByRuleCount;
    private TreeListColumn treeListColumnFailedByRuleCount;
    private SplitContainerControl splitContainerControl1;
    private PanelControl panelControl2;
    private PanelControl panelControl1;
    private SvgImageBox pictureBox1;
    private LabelControl labelControl2;
    private PanelControl panelControl3;
    private PanelControl panelControl4;
    /// <summary>
    /// Drawn entirely by PreviewPanel_Paint and repainted on focus changes and resizes.
    /// </summary>
    private PanelControl previewPanel;

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ResultsForm));
        splitContainerControl1 = new SplitContainerControl();
        panelControl2 = new PanelControl();
        panelControl1 = new PanelControl();
        pictureBox1 = new SvgImageBox();
        labelControl2 = new LabelControl();
        panelControl3 = new PanelControl();
        panelControl4 = new PanelControl();
        previewPanel = new PanelControl();
        splitContainerControlForIssues = new SplitContainerControl();
        treeList = new TreeList();
        treeListColumnIssueCaption = new TreeListColumn();
        treeListColumnPassedByRuleCount = new TreeListColumn();
        treeListColumnWarnedByRuleCount = new TreeListColumn();
        treeListColumnFailedByRuleCount = new TreeListColumn();
        svgImageCollection1 = new DevExpress.Utils.SvgImageCollection(components);
        ((System.ComponentModel.ISupportInitialize)splitContainerControl1).BeginInit();
        ((System.ComponentModel.ISupportInitialize)splitContainerControl1.Panel1).BeginInit();
        splitContainerControl1.Panel1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)splitContainerControl1.Panel2).BeginInit();
        splitContainerControl1.Panel2.SuspendLayout();
        splitContainerControl1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)panelControl2).BeginInit();
        panelControl2.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)panelControl1).BeginInit();
        panelControl1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)pictureBox1).BeginInit();
        ((System.ComponentModel.ISupportInitialize)panelControl3).BeginInit();
        panelControl3.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)panelControl4).BeginInit();
        panelControl4.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)previewPanel).BeginInit();
        ((System.ComponentModel.ISupportInitialize)splitContainerControlForIssues).BeginInit();
        ((System.ComponentModel.ISupportInitialize)splitContainerControlForIssues.Panel1).BeginInit();
        splitContainerControlForIssues.Panel1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)splitContainerControlForIssues.Panel2).BeginInit();
        splitContainerControlForIssues.Panel2.SuspendLayout();
        splitContainerControlForIssues.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)treeList).BeginInit();
        ((System.ComponentModel.ISupportInitialize)svgImageCollection1).BeginInit();
        SuspendLayout();
        // 
        // splitContainerControl1
        // 
        resources.ApplyResources(splitContainerControl1, "splitContainerControl1");
        splitContainerControl1.Horizontal = false;
        splitContainerControl1.IsSplitterFixed = true;
        splitContainerControl1.Name = "splitContainerControl1";
        // 
        // splitContainerControl1.Panel1
        // 
        splitContainerControl1.Panel1.Controls.Add(panelControl2);
        resources.ApplyResources(splitContainerControl1.Panel1, "splitContainerControl1.Panel1");
        // 
        // splitContainerControl1.Panel2
        // 
        splitContainerControl1.Panel2.Controls.Add(panelControl3);
        resources.ApplyResources(splitContainerControl1.Panel2, "splitContainerControl1.Panel2");
        splitContainerControl1.SplitterPosition = 62;
        // 
        // panelControl2
        // 
        panelControl2.Controls.Add(panelControl1);
        resources.ApplyResources(panelControl2, "panelControl2");
        panelControl2.Name = "panelControl2";
        // 
        // panelControl1
        // 
        panelControl1.Appearance.BackColor = System.Drawing.Color.White;
        panelControl1.Appearance.Options.UseBackColor = true;
        panelControl1.BorderStyle = BorderStyles.NoBorder;
        panelControl1.Controls.Add(pictureBox1);
        panelControl1.Controls.Add(labelControl2);
        resources.ApplyResources(panelControl1, "panelControl1");
        panelControl1.Name = "panelControl1";
        // 
        // pictureBox1
        // 
        pictureBox1.Cursor = System.Windows.Forms.Cursors.Hand;
        resources.ApplyResources(pictureBox1, "pictureBox1");
        pictureBox1.Name = "pictureBox1";
        pictureBox1.SvgImage = Resources.question_icon;
        pictureBox1.Click += AnalyzeErrors_Click;
        // 
        // labelControl2
        // 
        labelControl2.Appearance.Font = (System.Drawing.Font)resources.GetObject("labelControl2.Appearance.Font");
        labelControl2.Appearance.Options.UseFont = true;
        labelControl2.Appearance.Options.UseTextOptions = true;
        labelControl2.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
        labelControl2.AppearanceHovered.Font = (System.Drawing.Font)resources.GetObject("labelControl2.AppearanceHovered.Font");
        labelControl2.AppearanceHovered.Options.UseFont = true;
        resources.ApplyResources(labelControl2, "labelControl2");
        labelControl2.Cursor = System.Windows.Forms.Cursors.Hand;
        labelControl2.Name = "labelControl2";
        labelControl2.Click += AnalyzeErrors_Click;
        // 
        // panelControl3
        // 
        panelControl3.Controls.Add(panelControl4);
        resources.ApplyResources(panelControl3, "panelControl3");
        panelControl3.Name = "panelControl3";
        // 
        // panelControl4
        // 
        panelControl4.Appearance.BackColor = System.Drawing.Color.White;
        panelControl4.Appearance.Options.UseBackColor = true;
        panelControl4.BorderStyle = BorderStyles.NoBorder;
        panelControl4.Controls.Add(previewPanel);
        resources.ApplyResources(panelControl4, "panelControl4");
        panelControl4.Name = "panelControl4";
        // 
        // previewPanel
        // 
        resources.ApplyResources(previewPanel, "panelControlAnalyzeErrors");
        previewPanel.Name = "panelControlAnalyzeErrors";
        previewPanel.Paint += PreviewPanel_Paint;
        previewPanel.Resize += PreviewPanel_Resize;
        // 
        // splitContainerControl2
        // 
        resources.ApplyResources(splitContainerControlForIssues, "splitContainerControl2");
        splitContainerControlForIssues.FixedPanel = SplitFixedPanel.None;
        splitContainerControlForIssues.Name = "splitContainerControl2";
        // 
        // splitContainerControl2.Panel1
        // 
        splitContainerControlForIssues.Panel1.Controls.Add(treeList);
        // 
        // splitContainerControl2.Panel2
        // 
        splitContainerControlForIssues.Panel2.Controls.Add(splitContainerControl1);
        splitContainerControlForIssues.SplitterPosition = 589;
        splitContainerControlForIssues.TabStop = true;
        // 
        // treeList1
        // 
        treeList.Columns.AddRange(new TreeListColumn[] { treeListColumnIssueCaption, treeListColumnPassedByRuleCount, treeListColumnWarnedByRuleCount, treeListColumnFailedByRuleCount });
        resources.ApplyResources(treeList, "treeList1");
        treeList.Name = "treeList1";
        treeList.OptionsBehavior.Editable = false;
        treeList.OptionsBehavior.ImmediateEditor = false;
        treeList.OptionsCustomization.AllowColumnMoving = false;
        treeList.OptionsCustomization.AllowFilter = false;
        treeList.OptionsCustomization.AllowQuickHideColumns = false;
        treeList.OptionsFilter.FilterMode = FilterMode.EntireBranch;
        treeList.OptionsView.FocusRectStyle = DrawFocusRectStyle.RowFocus;
        treeList.OptionsView.ShowHorzLines = false;
        treeList.OptionsView.ShowVertLines = false;
        treeList.StateImageList = svgImageCollection1;
        treeList.TreeLevelWidth = 24;
        treeList.FocusedNodeChanged += TreeList_FocusedNodeChanged;
        treeList.KeyDown += TreeList_KeyDown;
        // 
        // treeListColumnIssueCaption
        // 
        resources.ApplyResources(treeListColumnIssueCaption, "treeListColumnIssueCaption");
        treeListColumnIssueCaption.FieldName = "Caption";
        treeListColumnIssueCaption.Name = "treeListColumnIssueCaption";
        // 
        // treeListColumnPassedByRuleCount
        // 
        treeListColumnPassedByRuleCount.AppearanceCell.Options.UseTextOptions = true;
        treeListColumnPassedByRuleCount.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        treeListColumnPassedByRuleCount.AppearanceHeader.Options.UseTextOptions = true;
        treeListColumnPassedByRuleCount.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        resources.ApplyResources(treeListColumnPassedByRuleCount, "treeListColumnPassedByRuleCount");
        treeListColumnPassedByRuleCount.FieldName = "PassedCount";
        treeListColumnPassedByRuleCount.Name = "treeListColumnPassedByRuleCount";
        treeListColumnPassedByRuleCount.OptionsColumn.AllowEdit = false;
        // 
        // treeListColumnWarnedByRuleCount
        // 
        treeListColumnWarnedByRuleCount.AppearanceCell.Options.UseTextOptions = true;
        treeListColumnWarnedByRuleCount.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        treeListColumnWarnedByRuleCount.AppearanceHeader.Options.UseTextOptions = true;
        treeListColumnWarnedByRuleCount.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        resources.ApplyResources(treeListColumnWarnedByRuleCount, "treeListColumnWarnedByRuleCount");
        treeListColumnWarnedByRuleCount.FieldName = "WarnedCount";
        treeListColumnWarnedByRuleCount.Name = "treeListColumnWarnedByRuleCount";
        treeListColumnWarnedByRuleCount.OptionsColumn.AllowEdit = false;
        // 
        // treeListColumnFailedByRuleCount
        // 
        treeListColumnFailedByRuleCount.AppearanceCell.Options.UseTextOptions = true;
        treeListColumnFailedByRuleCount.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        treeListColumnFailedByRuleCount.AppearanceHeader.Options.UseTextOptions = true;
        treeListColumnFailedByRuleCount.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        resources.ApplyResources(treeListColumnFailedByRuleCount, "treeListColumnFailedByRuleCount");
        treeListColumnFailedByRuleCount.FieldName = "FailedCount";
        treeListColumnFailedByRuleCount.Name = "treeListColumnFailedByRuleCount";
        treeListColumnFailedByRuleCount.OptionsColumn.AllowEdit = false;
        // 
        // svgImageCollection1
        // 
        svgImageCollection1.Add("Info", "Info", typeof(Resources));
        svgImageCollection1.Add("Warning", "Warning", typeof(Resources));
        svgImageCollection1.Add("Ok", "Ok", typeof(Resources));
        svgImageCollection1.Add("Larm", "Larm", typeof(Resources));
        svgImageCollection1.Add("Cross", "Cross", typeof(Resources));
        svgImageCollection1.Add("question_icon", (DevExpress.Utils.Svg.SvgImage)resources.GetObject("svgImageCollection1.question_icon"));
        // 
        // StructuralView
        // 
        resources.ApplyResources(this, "$this");
        AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
        Controls.Add(splitContainerControlForIssues);
        IconOptions.ShowIcon = false;
        MinimizeBox = false;
        Name = "StructuralView";
        ShowInTaskbar = false;
        SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
        ((System.ComponentModel.ISupportInitialize)splitContainerControl1.Panel1).EndInit();
        splitContainerControl1.Panel1.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)splitContainerControl1.Panel2).EndInit();
        splitContainerControl1.Panel2.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)splitContainerControl1).EndInit();
        splitContainerControl1.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)panelControl2).EndInit();
        panelControl2.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)panelControl1).EndInit();
        panelControl1.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)pictureBox1).EndInit();
        ((System.ComponentModel.ISupportInitialize)panelControl3).EndInit();
        panelControl3.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)panelControl4).EndInit();
        panelControl4.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)previewPanel).EndInit();
        ((System.ComponentModel.ISupportInitialize)splitContainerControlForIssues.Panel1).EndInit();
        splitContainerControlForIssues.Panel1.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)splitContainerControlForIssues.Panel2).EndInit();
        splitContainerControlForIssues.Panel2.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)splitContainerControlForIssues).EndInit();
        splitContainerControlForIssues.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)treeList).EndInit();
        ((System.ComponentModel.ISupportInitialize)svgImageCollection1).EndInit();
        ResumeLayout(false);
    }

    #endregion
}
