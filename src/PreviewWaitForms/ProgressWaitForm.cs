/*
 * A DevExpress wait form showing one progress panel inside a table layout. The constructor builds
 * the controls, then sets default caption and description text from application resources. The
 * caption and description overrides let the base wait form record new text and then copy it onto
 * the panel.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraWaitForm;

namespace PreviewWaitForms
{
    internal class ProgressWaitForm : WaitForm
    {
        private IContainer components;
        private ProgressPanel progressPanel;
        private TableLayoutPanel tableLayoutPanel;

        public ProgressWaitForm()
        {
            // This must run first, because progressPanel stays null until InitializeComponent
            // creates it.
            this.InitializeComponent();
            this.progressPanel.AutoHeight = true;
            this.progressPanel.Caption = WELRENIX.Properties.Resources.CreatePreview_CreatePreview_Please_Wait;
            this.progressPanel.Description = WELRENIX.Properties.Resources.CreatePreview_CreatePreview_Loading____;
        }

        public override void SetCaption(string caption)
        {
            base.SetCaption(caption);
            this.progressPanel.Caption = caption;
        }

        public override void SetDescription(string description)
        {
            base.SetDescription(description);
            this.progressPanel.Description = description;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout is suspended while resources set the sizes and fonts, so the form is laid out
        /// only once, at the end.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ProgressWaitForm));
            this.progressPanel = new ProgressPanel();
            this.tableLayoutPanel = new TableLayoutPanel();
            this.tableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            resources.ApplyResources(this.progressPanel, ResourceKeys.StringLookup.GetMessage(1413536967 ^ 1413536551));
            this.progressPanel.Appearance.BackColor = Color.Transparent;
            this.progressPanel.Appearance.Options.UseBackColor = true;
            this.progressPanel.AppearanceCaption.Font = (Font)resources.GetObject(ResourceKeys.StringLookup.GetMessage(941272533 ^ 941271595));
            this.progressPanel.AppearanceCaption.Options.UseFont = true;
            this.progressPanel.AppearanceDescription.Font = (Font)resources.GetObject(ResourceKeys.StringLookup.GetMessage(-1589474483 ^ -1589476527));
            this.progressPanel.AppearanceDescription.Options.UseFont = true;
            this.progressPanel.ImageHorzOffset = 20;
            this.progressPanel.Name = ResourceKeys.StringLookup.GetMessage(-176909953 << 5 ^ -1366153216);
            resources.ApplyResources(this.tableLayoutPanel, ResourceKeys.StringLookup.GetMessage(-774017078 ^ -774019082));
            this.tableLayoutPanel.BackColor = Color.Transparent;
            this.tableLayoutPanel.Controls.Add(this.progressPanel, 0, 0);
            this.tableLayoutPanel.Name = ResourceKeys.StringLookup.GetMessage(-1006953202 ^ -1006955214);
            resources.ApplyResources(this, ResourceKeys.StringLookup.GetMessage(1263127 ^ 1263267));
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.Controls.Add(this.tableLayoutPanel);
            this.DoubleBuffered = true;
            this.Name = ResourceKeys.StringLookup.GetMessage(1946879252 >> 6 ^ 30418038);
            this.tableLayoutPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
