/*
 * A fixed-border dialog with no control box, showing a title, logo, message, check box and link,
 * with text and layout loaded from the form's resources. Callers set the link with SetLinkText,
 * show the dialog, then read the check box through IsDontShowChecked.
 */
namespace TermsDialogs {
    using DevExpress.XtraEditors;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.Windows.Forms;

    internal class TermsAcceptanceForm :XtraForm {

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.SimpleButton okButton;
        private LabelControl titleLabel;
        private System.Windows.Forms.PictureBox logoPictureBox;
        private LabelControl messageLabel;
        private CheckEdit dontShowCheckEdit;
        private LinkLabel infoLinkLabel;

        public TermsAcceptanceForm() {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TermsAcceptanceForm));
            this.okButton = new DevExpress.XtraEditors.SimpleButton();
            this.titleLabel = new DevExpress.XtraEditors.LabelControl();
            this.logoPictureBox = new System.Windows.Forms.PictureBox();
            this.messageLabel = new DevExpress.XtraEditors.LabelControl();
            this.dontShowCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.infoLinkLabel = new System.Windows.Forms.LinkLabel();
            ((System.ComponentModel.ISupportInitialize)(this.logoPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dontShowCheckEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // okbTn
            // 
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.okButton, "okbTn");
            this.okButton.Name = "okbTn";
            // 
            // labelControl1
            // 
            this.titleLabel.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl1.Appearance.Font")));
            this.titleLabel.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.titleLabel, "labelControl1");
            this.titleLabel.Name = "labelControl1";
            // 
            // pictureBox1
            // 
            resources.ApplyResources(this.logoPictureBox, "pictureBox1");
            this.logoPictureBox.Name = "pictureBox1";
            this.logoPictureBox.TabStop = false;
            // 
            // labelControl2
            // 
            resources.ApplyResources(this.messageLabel, "labelControl2");
            this.messageLabel.Name = "labelControl2";
            // 
            // checkEdit1
            // 
            resources.ApplyResources(this.dontShowCheckEdit, "checkEdit1");
            this.dontShowCheckEdit.Name = "checkEdit1";
            this.dontShowCheckEdit.Properties.Caption = resources.GetString("checkEdit1.Properties.Caption");
            // 
            // linkLabel1
            // 
            resources.ApplyResources(this.infoLinkLabel, "linkLabel1");
            this.infoLinkLabel.Name = "linkLabel1";
            this.infoLinkLabel.TabStop = true;
            this.infoLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnInfoLinkClicked);
            // 
            // LD9xKoUIADbIz3K1BgoN
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ControlBox = false;
            this.Controls.Add(this.infoLinkLabel);
            this.Controls.Add(this.dontShowCheckEdit);
            this.Controls.Add(this.messageLabel);
            this.Controls.Add(this.logoPictureBox);
            this.Controls.Add(this.titleLabel);
            this.Controls.Add(this.okButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "LD9xKoUIADbIz3K1BgoN";
            ((System.ComponentModel.ISupportInitialize)(this.logoPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dontShowCheckEdit.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public void SetLinkText(string a) {
            infoLinkLabel.Text = a;
            // The link area covers the whole text, so a click anywhere on it fires the handler.
            infoLinkLabel.LinkArea = new LinkArea(0, a.Length);
        }

        private void OnInfoLinkClicked(object a, LinkLabelLinkClickedEventArgs b) {
            // The link text itself is passed to Process.Start.
            Process.Start(infoLinkLabel.Text);
        }

        public bool IsDontShowChecked() {
            return dontShowCheckEdit.Checked;
        }

        protected override bool ProcessCmdKey(ref Message a, Keys b) {
            if (b == Keys.Escape) {
                // Escape closes the dialog, and the key still goes on to the base handler.
                Close();
            }
            return base.ProcessCmdKey(ref a, b);
        }

        protected override void Dispose(bool a) {
            if (a && components != null) {
                components.Dispose();
            }
            base.Dispose(a);
        }
    }
}
