using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;

/// <summary>
/// The error dialog: a message and the details of one or more exceptions, in a read-only text
/// that the user can copy for a report.
/// </summary>
internal class ReportExporter : XtraForm
{
    private readonly LabelControl messageLabel = new LabelControl();
    private readonly TextBox detailsBox = new TextBox();
    private readonly SimpleButton okButton = new SimpleButton();

    /// <summary>
    /// The message is a format whose {0} takes the exception's message and {1} its details.
    /// </summary>
    internal ReportExporter(string message, Exception exception)
        : this(string.Format(message, exception.Message, Environment.NewLine), new[] { exception })
    {
    }

    internal ReportExporter(IEnumerable<Exception> exceptions)
        : this(string.Empty, exceptions)
    {
    }

    private ReportExporter(string message, IEnumerable<Exception> exceptions)
    {
        Text = Application.ProductName;
        ClientSize = new Size(560, 360);
        StartPosition = FormStartPosition.CenterParent;
        messageLabel.Text = message;
        messageLabel.Dock = DockStyle.Top;
        detailsBox.Multiline = true;
        detailsBox.ReadOnly = true;
        detailsBox.ScrollBars = ScrollBars.Both;
        detailsBox.Dock = DockStyle.Fill;
        detailsBox.Text = string.Join(Environment.NewLine + Environment.NewLine, exceptions.Select(e => e.ToString()));
        okButton.Text = DialogResult.OK.ToString();
        okButton.DialogResult = DialogResult.OK;
        okButton.Dock = DockStyle.Bottom;
        Controls.Add(detailsBox);
        Controls.Add(messageLabel);
        Controls.Add(okButton);
        AcceptButton = okButton;
    }
}
