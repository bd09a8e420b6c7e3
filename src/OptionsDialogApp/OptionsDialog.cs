/*
 * Builds a fixed-size modal dialog where the user picks one of two query modes by radio button,
 * and reports the choice through DialogResult. The constructor creates and places every control in
 * code, then wires the handlers. A shared handler enables the controls that belong to whichever
 * radio button is checked. The title label's hyperlink handler opens the clicked link, and Escape
 * is trapped to cancel. OK returns OK, Cancel returns Cancel and the third button returns Yes, so
 * a caller can tell all three outcomes apart by the result alone.
 */
#pragma warning disable CS1591

namespace OptionsDialogApp
{
    using System;
    using System.Diagnostics;
    using System.Drawing;
    using System.Windows.Forms;
    using DevExpress.XtraEditors;

    /// <summary>
    /// 鎻愪緵鏌ヨ妯″紡閫夋嫨瀵硅瘽妗嗐€?
    /// </summary>
    internal class OptionsDialog : XtraForm
    {
        /// <summary>
        /// Holds disposable components; Dispose releases it only when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private LabelControl titleLabel;
        private RadioButton loadAllRadioButton;
        private RadioButton linkedQueryRadioButton;
        private LabelControl loadAllDescriptionLabel;
        private LabelControl linkedQueryDescriptionLabel;
        private SimpleButton okButton;
        private SimpleButton cancelButton;
        private LabelControl slowLoadNoteLabel;
        private SimpleButton currentQueryButton;

        /// <summary>
        /// 鍒濆鍖?
        /// </summary>
        public OptionsDialog()
        {
            this.titleLabel = new LabelControl();
            this.loadAllRadioButton = new RadioButton();
            this.linkedQueryRadioButton = new RadioButton();
            this.loadAllDescriptionLabel = new LabelControl();
            this.linkedQueryDescriptionLabel = new LabelControl();
            this.okButton = new SimpleButton();
            this.cancelButton = new SimpleButton();
            this.slowLoadNoteLabel = new LabelControl();
            this.currentQueryButton = new SimpleButton();
            // Defers layout while dozens of properties change, so the form is not re-laid out
            // after each assignment.
            this.SuspendLayout();

            // HTML strings let the title text carry links, whose clicks raise the HyperlinkClick
            // event handled below.
            this.titleLabel.AllowHtmlString = true;
            this.titleLabel.Appearance.Font = new Font(this.titleLabel.Appearance.Font, FontStyle.Bold);
            this.titleLabel.Appearance.Options.UseFont = true;
            this.titleLabel.Appearance.Options.UseTextOptions = true;
            // With NoWrap and vertical auto-size, the title stays on one line and only its height
            // adapts to the font.
            this.titleLabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.titleLabel.AutoSizeMode = LabelAutoSizeMode.Vertical;
            // The question icon assigned at the end of the constructor sits left of the text, 8
            // pixels away.
            this.titleLabel.ImageOptions.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.titleLabel.ImageOptions.ImageToTextIndent = 8;
            this.titleLabel.Location = new Point(12, 12);
            this.titleLabel.Name = "titleLabel";
            this.titleLabel.Size = new Size(287, 21);
            this.titleLabel.TabIndex = 3;
            this.titleLabel.Text = @"璇烽€夋嫨鏌ヨ妯″紡";
            this.titleLabel.HyperlinkClick += OnTitleLabelHyperlinkClick;

            // Controls are stacked at x 12 down the form: first radio at y 39, its description at
            // 59, the note at 113, second radio at 133, its description at 153, buttons at 229.
            this.loadAllRadioButton.Location = new Point(12, 39);
            this.loadAllRadioButton.Name = "loadAllRadioButton";
            this.loadAllRadioButton.Size = new Size(358, 24);
            this.loadAllRadioButton.TabIndex = 7;
            this.loadAllRadioButton.TabStop = true;
            this.loadAllRadioButton.Text = @"1銆佸姞杞芥墍鏈夋暟鎹紙鑻ュ叾涓弬鏁板拰璧勬枡杩囦笌浼楀锛屽彲鑳藉拰璧勬枡鑱斿姩搴撳姞杞芥煡璇篃浼氱壒鍒參锛屾帹鑽愪涓嬮先锛?";
            // Both radio buttons share one handler. Radio buttons on the same form check each
            // other off, so one click can raise CheckedChanged twice, and the handler ends in the
            // state of the new selection.
            this.loadAllRadioButton.CheckedChanged += OnModeCheckedChanged;

            this.linkedQueryRadioButton.Location = new Point(12, 133);
            this.linkedQueryRadioButton.Name = "linkedQueryRadioButton";
            this.linkedQueryRadioButton.Size = new Size(358, 24);
            this.linkedQueryRadioButton.TabIndex = 8;
            this.linkedQueryRadioButton.TabStop = true;
            this.linkedQueryRadioButton.Text = @"2銆佸浘绾稿拰閲囬泦琛ㄥ叧鑱旀煡璇㈠姞杞斤紙浼氳鐩栦急闂荤瓫閫夛級";
            this.linkedQueryRadioButton.CheckedChanged += OnModeCheckedChanged;

            this.loadAllDescriptionLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.loadAllDescriptionLabel.Location = new Point(12, 59);
            this.loadAllDescriptionLabel.Name = "loadAllDescriptionLabel";
            this.loadAllDescriptionLabel.Size = new Size(260, 52);
            this.loadAllDescriptionLabel.TabIndex = 20;
            this.loadAllDescriptionLabel.Text = @"鍔犺浇鎵€鏈夋暟鎹紒閫氳繃绛涢€夋潯浠惰绠楀緱鍒扮殑閫氶噺鍘熷鏁版嵁锛屼細鍦ㄦ兂瑕佹煡鐨勬暟鎹€愭笎鍔犺浇鍑烘潵锛屽凡鑳界洿鎺ユ煡鍒扮殑鏁版嵁涔熶細閫愭笎鏄剧ず鍑烘潵;
";

            this.linkedQueryDescriptionLabel.Appearance.Options.UseTextOptions = true;
            this.linkedQueryDescriptionLabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.linkedQueryDescriptionLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.linkedQueryDescriptionLabel.Location = new Point(12, 153);
            this.linkedQueryDescriptionLabel.Name = "linkedQueryDescriptionLabel";
            this.linkedQueryDescriptionLabel.Size = new Size(322, 52);
            this.linkedQueryDescriptionLabel.TabIndex = 21;
            this.linkedQueryDescriptionLabel.Text = @"閫氳繃鍥剧焊銆侀噰闆嗚〃琛ㄨ繘琛屼簰鑱斿苟椤哄簭鎸囧畾鐩稿叧瀛楁搴?椤圭洰搴撳叆搴?椤圭洰搴撴煡璇紝渚嬪閫氳繃璧勬枡鍏宠仈鍔ㄥ洖琛屽鎺ヨ祫鏂欏簱鍏凤紝鍐嶉€氳繃璧勬枡搴撳彲浠ュ弽鍚戠殑鏌ヨ鍒伴」鐩簱鍙婂叧鑱旂殑椤圭洰鐨勯噰闆嗚〃琛ㄦ暟鎹€?";

            // On a modally shown form, clicking a button with a DialogResult sets the form's
            // result and closes it without any click handler.
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Location = new Point(138, 229);
            this.okButton.Name = "okButton";
            this.okButton.Size = new Size(111, 31);
            // Cancel has a lower tab index than OK, so tabbing reaches Cancel first.
            this.okButton.TabIndex = 17;
            this.okButton.Text = @"纭畾(&Y)";

            this.cancelButton.DialogResult = DialogResult.Cancel;
            // The three buttons are 111 pixels wide with 6-pixel gaps: 138, 255 and 372.
            this.cancelButton.Location = new Point(255, 229);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new Size(111, 31);
            this.cancelButton.TabIndex = 16;
            this.cancelButton.Text = @"鍙栨秷(&N)";

            this.slowLoadNoteLabel.Appearance.Options.UseTextOptions = true;
            this.slowLoadNoteLabel.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.slowLoadNoteLabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.slowLoadNoteLabel.AutoSizeMode = LabelAutoSizeMode.Vertical;
            this.slowLoadNoteLabel.Location = new Point(12, 113);
            this.slowLoadNoteLabel.Name = "slowLoadNoteLabel";
            this.slowLoadNoteLabel.Size = new Size(320, 17);
            this.slowLoadNoteLabel.TabIndex = 6;
            this.slowLoadNoteLabel.Text = @"鍚屾椂閫夋嫨涓や釜妯″紡鍙鍔犺浇鏁版嵁浼氱壒鍒參銆?";

            // A result of its own, so a caller reading only DialogResult tells it apart from the
            // OK and cancel buttons.
            this.currentQueryButton.DialogResult = DialogResult.Yes;
            this.currentQueryButton.Location = new Point(372, 229);
            this.currentQueryButton.Name = "currentQueryButton";
            this.currentQueryButton.Size = new Size(111, 31);
            this.currentQueryButton.TabIndex = 18;
            this.currentQueryButton.Text = @"褰撳墠鏌ヨ(&C)";

            // Positions and sizes above are scaled at run time by the ratio of the actual font to
            // a 7 by 17 pixel base.
            this.AutoScaleDimensions = new SizeF(7F, 17F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.currentQueryButton);
            this.Controls.Add(this.slowLoadNoteLabel);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.loadAllDescriptionLabel);
            this.Controls.Add(this.linkedQueryRadioButton);
            this.Controls.Add(this.loadAllRadioButton);
            this.Controls.Add(this.linkedQueryDescriptionLabel);
            this.Controls.Add(this.titleLabel);
            // A fixed single border with no maximize or minimize box keeps the dialog at its
            // designed size.
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.IconOptions.ShowIcon = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OptionsDialog";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = @"鏌ヨ鏂瑰紡閫夋嫨";
            this.Shown += OnDialogShown;
            this.ShowInTaskbar = false;
            // Passing false resumes layout logic without forcing an immediate layout pass.
            this.ResumeLayout(false);

            // The system question icon is converted to a bitmap because the label's image option
            // takes an image rather than an icon.
            this.titleLabel.ImageOptions.Image = SystemIcons.Question.ToBitmap();
        }

        private void OnDialogShown(Object sender, EventArgs e)
        {
        }

        private void OnModeCheckedChanged(Object sender, EventArgs e)
        {
            // Before the first change, neither radio button is checked and this handler has not
            // run, so every control starts enabled. After a change, the description, OK and Cancel
            // follow the first mode.
            loadAllDescriptionLabel.Enabled = loadAllRadioButton.Checked;
            cancelButton.Enabled = loadAllRadioButton.Checked;
            okButton.Enabled = loadAllRadioButton.Checked;

            // The note and the current-query button follow the second mode; with one mode checked,
            // exactly one of the two groups is enabled.
            slowLoadNoteLabel.Enabled = linkedQueryRadioButton.Checked;
            currentQueryButton.Enabled = linkedQueryRadioButton.Checked;
        }

        /// <summary>
        /// 閫氳繃鍦ㄦ寜閿憰鍔?
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Escape sets Cancel and closes the form even while the Cancel button is disabled. The
            // key is then still passed to the base handling.
            if (keyData == Keys.Escape)
            {
                DialogResult = DialogResult.Cancel;
                this.Close();
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void OnTitleLabelHyperlinkClick(Object sender, DevExpress.Utils.HyperlinkClickEventArgs e)
        {
            // The link from the clicked hyperlink in the title text is handed to Process.Start.
            Process.Start(e.Link);
        }

        /// <summary>
        /// 閲婃斁璧勬簮銆?
        /// </summary>
        protected override void Dispose(Boolean disposing)
        {
            // The null check matters because components is only released when something has
            // assigned it; base disposal runs in either case.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
