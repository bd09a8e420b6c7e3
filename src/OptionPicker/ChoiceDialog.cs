/*
 * Shows five radio buttons and pre-checks the one whose looked-up string equals the current
 * thread's culture name, falling back to the first. That radio is kept in currentOption and gets
 * focus once the form is shown. Apply closes with no changes if that radio is still checked.
 * Otherwise it maps the checked radio to a looked-up string, writes it with Registry.SetValue and
 * restarts the application. Cancel, or Escape, only closes the form.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.Utils;
using System.Globalization;
using System.Threading;
using Microsoft.Win32;

namespace OptionPicker
{
    internal class ChoiceDialog : XtraForm
    {
        /// <summary>
        /// Radio chosen from the culture during construction; Apply compares against it to tell
        /// whether the user changed anything.
        /// </summary>
        private readonly RadioButton currentOption;
        private IContainer components;
        private SimpleButton btnApply;
        private SimpleButton btnCancel;
        private RadioButton rdoOption1;
        private RadioButton rdoOption2;
        private RadioButton rdoOption3;
        private RadioButton rdoOption4;
        private RadioButton rdoOption5;

        public ChoiceDialog()
        {
            InitializeComponent();
            ButtonLayoutExtensions.ButtonSizeExtensions.MatchWidth(btnApply, new BaseButton[]{btnCancel});
            RadioButton option;
            // Trimmed so surrounding whitespace in the culture name cannot block a match.
            string stored = Thread.CurrentThread.CurrentCulture.Name.Trim();
            if (stored == ResourceKeys.StringLookup.GetMessage(-1555683618 ^ -1555675282))
            {
                option = rdoOption1;
            }
            else if (stored == ResourceKeys.StringLookup.GetMessage(unchecked(-(836421526)) ^ -836412974))
            {
                option = rdoOption2;
            }
            else if (stored == ResourceKeys.StringLookup.GetMessage(1785891833 ^ -1848086481 ^ -72705514))
            {
                option = rdoOption3;
            }
            else if (stored == ResourceKeys.StringLookup.GetMessage(110110309 ^ -1002625248 ^ -1028824947))
            {
                option = rdoOption4;
            }
            else if (stored == ResourceKeys.StringLookup.GetMessage(-343163743 ^ -343155343))
            {
                option = rdoOption5;
            }
            else
            {
                // A culture matching none of the five lookups ends up here, with the same result
                // as a match on the first.
                option = rdoOption1;
            }
            currentOption = option;
            // Checking it here selects it before the form appears; the other radios share the
            // layout panel, so they are cleared.
            currentOption.Checked = true;
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // Focus is set here because a control cannot take focus before the form is visible.
            currentOption.Focus();
        }

        private void btnApply_Click(object sender, EventArgs e)
        {
            // Selection unchanged: nothing is written to the registry and no restart happens.
            if (currentOption.Checked)
            {
                Close();
                return;
            }
            // Value for the first option; the branches below replace it when options two to five
            // are checked.
            string value = ResourceKeys.StringLookup.GetMessage(-1344859039 << 2 ^ -1084477388);
            if (rdoOption2.Checked)
            {
                value = ResourceKeys.StringLookup.GetMessage(817103016 ^ 817127696);
            }
            else if (rdoOption3.Checked)
            {
                value = ResourceKeys.StringLookup.GetMessage(1785891833 ^ -1848086481 ^ -72705514);
            }
            else if (rdoOption4.Checked)
            {
                value = ResourceKeys.StringLookup.GetMessage(-1638722002 ^ -1638696986);
            }
            else if (rdoOption5.Checked)
            {
                value = ResourceKeys.StringLookup.GetMessage(-774017078 ^ -774042086);
            }
            // Application.Restart ends this process and starts a new one, so nothing should be
            // placed after it.
            Registry.SetValue(ResourceKeys.StringLookup.GetMessage(-1184960332 ^ -1184963732), ResourceKeys.StringLookup.GetMessage(-107796436 ^ -107791360), value);
            Application.Restart();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on explicit disposal, not from the finalizer.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout: the label spans four columns in row 0, the radios fill rows 2 to 6, and the
        /// buttons sit in row 8 at columns 1 and 3.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ChoiceDialog));
            this.btnApply = new SimpleButton();
            this.rdoOption1 = new RadioButton();
            this.rdoOption2 = new RadioButton();
            this.rdoOption3 = new RadioButton();
            this.rdoOption4 = new RadioButton();
            this.rdoOption5 = new RadioButton();
            this.btnCancel = new SimpleButton();
            TableLayoutPanel mainLayout = new TableLayoutPanel();
            LabelControl lblMessage = new LabelControl();
            mainLayout.SuspendLayout();
            this.SuspendLayout();
            // mainLayout
            resources.ApplyResources(mainLayout, ResourceKeys.StringLookup.GetMessage(-616501782 ^ -2056144707 ^ 1580293483));
            mainLayout.Controls.Add(lblMessage, 0, 0);
            mainLayout.Controls.Add(this.btnApply, 1, 8);
            mainLayout.Controls.Add(this.rdoOption1, 0, 2);
            mainLayout.Controls.Add(this.rdoOption2, 0, 3);
            mainLayout.Controls.Add(this.rdoOption3, 0, 4);
            mainLayout.Controls.Add(this.rdoOption4, 0, 5);
            mainLayout.Controls.Add(this.rdoOption5, 0, 6);
            mainLayout.Controls.Add(this.btnCancel, 3, 8);
            mainLayout.Name = ResourceKeys.StringLookup.GetMessage(-343163743 ^ -343165795);
            // lblMessage
            lblMessage.Appearance.Options.UseTextOptions = true;
            lblMessage.Appearance.TextOptions.WordWrap = WordWrap.Wrap;
            resources.ApplyResources(lblMessage, ResourceKeys.StringLookup.GetMessage(-1006953202 ^ -1006953196));
            mainLayout.SetColumnSpan(lblMessage, 4);
            lblMessage.Name = ResourceKeys.StringLookup.GetMessage(-1589474483 ^ -1589474473);
            // btnApply
            this.btnApply.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btnApply, ResourceKeys.StringLookup.GetMessage(unchecked(-(1641709450)) ^ -1641684914));
            this.btnApply.Name = ResourceKeys.StringLookup.GetMessage(941272533 ^ 941280749);
            this.btnApply.Click += new EventHandler(this.btnApply_Click);
            // rdoOption1
            resources.ApplyResources(this.rdoOption1, ResourceKeys.StringLookup.GetMessage(754070996 ^ 754078732));
            mainLayout.SetColumnSpan(this.rdoOption1, 4);
            this.rdoOption1.Name = ResourceKeys.StringLookup.GetMessage(-455327446 ^ -455335694);
            this.rdoOption1.TabStop = true;
            this.rdoOption1.UseVisualStyleBackColor = true;
            // rdoOption2
            resources.ApplyResources(this.rdoOption2, ResourceKeys.StringLookup.GetMessage(-748508215 >> 1 ^ -374261788));
            mainLayout.SetColumnSpan(this.rdoOption2, 4);
            this.rdoOption2.Name = ResourceKeys.StringLookup.GetMessage(-834504734 ^ -834529822);
            this.rdoOption2.TabStop = true;
            this.rdoOption2.UseVisualStyleBackColor = true;
            // rdoOption3
            resources.ApplyResources(this.rdoOption3, ResourceKeys.StringLookup.GetMessage(1413536967 ^ 1413529313));
            mainLayout.SetColumnSpan(this.rdoOption3, 4);
            this.rdoOption3.Name = ResourceKeys.StringLookup.GetMessage(-1464746784 << 6 ^ 745495078);
            this.rdoOption3.TabStop = true;
            this.rdoOption3.UseVisualStyleBackColor = true;
            // rdoOption4
            resources.ApplyResources(this.rdoOption4, ResourceKeys.StringLookup.GetMessage(unchecked(-1975348383 - 1975648920) ^ 343995013));
            mainLayout.SetColumnSpan(this.rdoOption4, 4);
            this.rdoOption4.Name = ResourceKeys.StringLookup.GetMessage(-33492736 ^ -33516724);
            this.rdoOption4.TabStop = true;
            this.rdoOption4.UseVisualStyleBackColor = true;
            // rdoOption5
            resources.ApplyResources(this.rdoOption5, ResourceKeys.StringLookup.GetMessage(unchecked(70466063 + 981864739) ^ 1052322118));
            mainLayout.SetColumnSpan(this.rdoOption5, 4);
            this.rdoOption5.Name = ResourceKeys.StringLookup.GetMessage(649946265 ^ 649922285);
            this.rdoOption5.TabStop = true;
            this.rdoOption5.UseVisualStyleBackColor = true;
            // btnCancel
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btnCancel, ResourceKeys.StringLookup.GetMessage(1410085979 ^ 1410094787));
            this.btnCancel.Name = ResourceKeys.StringLookup.GetMessage(941272533 ^ 941281101);
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // ChoiceDialog
            resources.ApplyResources(this, ResourceKeys.StringLookup.GetMessage(2076390308 ^ 2076390160));
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(mainLayout);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.IconOptions.ShowIcon = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = ResourceKeys.StringLookup.GetMessage(-642219878 ^ -642194898);
            this.ShowInTaskbar = false;
            mainLayout.ResumeLayout(false);
            mainLayout.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
