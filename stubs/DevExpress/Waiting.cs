// Stand-in for the DevExpress wait and splash windows and the progress panel (a marquee bar with
// a caption and a description), built on plain Windows Forms.
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraWaitForm
{
    /// <summary>
    /// A marquee bar left of two lines of text, the caption above the description.
    /// </summary>
    public class ProgressPanel : PanelControl
    {
        private readonly ProgressBar bar = new ProgressBar { Style = ProgressBarStyle.Marquee, Width = 40, Height = 12 };
        private readonly Label caption = new Label { AutoSize = true };
        private readonly Label description = new Label { AutoSize = true };
        private int imageHorzOffset;

        public ProgressPanel()
        {
            Controls.Add(bar);
            Controls.Add(caption);
            Controls.Add(description);
            AppearanceCaption.Changed += (sender, e) => AppearanceCaption.ApplyTo(caption);
            AppearanceDescription.Changed += (sender, e) => AppearanceDescription.ApplyTo(description);
            BorderStyle = BorderStyles.NoBorder;
            PlaceParts();
        }

        public AppearanceObject AppearanceCaption { get; } = new AppearanceObject();

        public AppearanceObject AppearanceDescription { get; } = new AppearanceObject();

        public string Caption
        {
            get { return caption.Text; }
            set { caption.Text = value; PlaceParts(); }
        }

        public string Description
        {
            get { return description.Text; }
            set { description.Text = value; PlaceParts(); }
        }

        public bool ShowCaption
        {
            get { return caption.Visible; }
            set { caption.Visible = value; PlaceParts(); }
        }

        public bool ShowDescription
        {
            get { return description.Visible; }
            set { description.Visible = value; PlaceParts(); }
        }

        /// <summary>
        /// The gap left of the marquee bar.
        /// </summary>
        public int ImageHorzOffset
        {
            get { return imageHorzOffset; }
            set { imageHorzOffset = value; PlaceParts(); }
        }

        /// <summary>
        /// When set, the panel takes the height its texts need.
        /// </summary>
        public bool AutoHeight { get; set; }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            PlaceParts();
        }

        private void PlaceParts()
        {
            int textLeft = imageHorzOffset + bar.Width + 8;
            int textHeight = (ShowCaption ? caption.PreferredHeight : 0) + (ShowDescription ? description.PreferredHeight : 0);
            if (AutoHeight && textHeight + 8 != Height)
            {
                Height = textHeight + 8;
            }
            int top = (Height - textHeight) / 2;
            bar.Location = new Point(imageHorzOffset, (Height - bar.Height) / 2);
            caption.Location = new Point(textLeft, top);
            description.Location = new Point(textLeft, top + (ShowCaption ? caption.PreferredHeight : 0));
        }
    }

    /// <summary>
    /// A borderless window shown while work runs; SetCaption and SetDescription keep its texts.
    /// </summary>
    public class WaitForm : XtraForm
    {
        public WaitForm()
        {
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
        }

        public string Caption { get; private set; }

        public string Description { get; private set; }

        public virtual void SetCaption(string caption)
        {
            Caption = caption;
        }

        public virtual void SetDescription(string description)
        {
            Description = description;
        }
    }
}

namespace DevExpress.XtraSplashScreen
{
    /// <summary>
    /// A borderless window centred on the screen while the program starts.
    /// </summary>
    public class SplashScreen : XtraForm
    {
        public SplashScreen()
        {
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
        }
    }
}
