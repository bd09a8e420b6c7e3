// Stand-in for the DevExpress.XtraEditors controls the forms use (form, buttons, label, panels,
// split container, check box, SVG picture box, marquee bar), built on plain Windows Forms.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Svg;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors.Controls
{
    public enum BorderStyles { Default, NoBorder, Simple, Flat, HotFlat, UltraFlat, Style3D, Office2003 }
}

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemCheckEdit : ISupportInitialize
    {
        internal event EventHandler CaptionChanged;

        private string caption = string.Empty;

        public string Caption
        {
            get { return caption; }
            set { caption = value; CaptionChanged?.Invoke(this, EventArgs.Empty); }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public class RepositoryItemMarqueeProgressBar : ISupportInitialize
    {
        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}

namespace DevExpress.XtraEditors
{
    public enum LabelAutoSizeMode { Default, None, Horizontal, Vertical }

    public enum ImageAlignToText { None, LeftTop, LeftCenter, LeftBottom, RightTop, RightCenter, RightBottom, TopLeft, TopCenter, TopRight, BottomLeft, BottomCenter, BottomRight }

    public enum SvgImageSizeMode { Clip, Stretch, Zoom, Squeeze }

    public enum SplitFixedPanel { None, Panel1, Panel2 }

    public class FormIconOptions
    {
        private readonly Form form;

        internal FormIconOptions(Form form)
        {
            this.form = form;
        }

        public bool ShowIcon
        {
            get { return form.ShowIcon; }
            set { form.ShowIcon = value; }
        }
    }

    public class XtraForm : Form
    {
        public XtraForm()
        {
            IconOptions = new FormIconOptions(this);
        }

        public FormIconOptions IconOptions { get; }
    }

    public class BaseButton : Button
    {
    }

    public class SimpleButton : BaseButton
    {
    }

    public class LabelControlImageOptions
    {
        private readonly Label label;
        private int imageToTextIndent;

        internal LabelControlImageOptions(Label label)
        {
            this.label = label;
        }

        public Image Image
        {
            get { return label.Image; }
            set { label.Image = value; }
        }

        /// <summary>
        /// This stub stores the value but never places the image by it, unlike DevExpress, which
        /// aligns the image to the text as the value says. Here the image goes at the left, centred
        /// vertically, once ImageToTextIndent is set.
        /// </summary>
        public ImageAlignToText ImageAlignToText { get; set; }

        /// <summary>
        /// The gap between image and text; the text starts after both.
        /// </summary>
        public int ImageToTextIndent
        {
            get { return imageToTextIndent; }
            set
            {
                imageToTextIndent = value;
                label.ImageAlign = ContentAlignment.MiddleLeft;
                label.Padding = new Padding(label.Image == null ? 0 : label.Image.Width + value, 0, 0, 0);
            }
        }
    }

    /// <summary>
    /// A label showing its Text; with AllowHtmlString a click on it raises HyperlinkClick for the
    /// first &lt;href=...&gt; link its Text holds.
    /// </summary>
    public class LabelControl : Label
    {
        private static readonly Regex HrefPattern = new Regex("<href\\s*=\\s*([^>]*)>(.*?)</href>", RegexOptions.IgnoreCase);

        private readonly System.Windows.Forms.ToolTip tip = new System.Windows.Forms.ToolTip();
        private LabelAutoSizeMode autoSizeMode;
        private string toolTip;

        public LabelControl()
        {
            AutoSize = true;
            ImageOptions = new LabelControlImageOptions(this);
            Appearance.Changed += (sender, e) => ApplyAppearance();
        }

        public AppearanceObject Appearance { get; } = new AppearanceObject();

        public AppearanceObject AppearanceHovered { get; } = new AppearanceObject();

        public LabelControlImageOptions ImageOptions { get; }

        public bool AllowHtmlString { get; set; }

        public string ToolTip
        {
            get { return toolTip; }
            set { toolTip = value; tip.SetToolTip(this, value); }
        }

        public new BorderStyles BorderStyle
        {
            get { return base.BorderStyle == System.Windows.Forms.BorderStyle.None ? BorderStyles.NoBorder : BorderStyles.Simple; }
            set { base.BorderStyle = value == BorderStyles.NoBorder || value == BorderStyles.Default ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle; }
        }

        /// <summary>
        /// Vertical keeps the width and grows the height to the wrapped text; None keeps the size.
        /// </summary>
        public LabelAutoSizeMode AutoSizeMode
        {
            get { return autoSizeMode; }
            set
            {
                autoSizeMode = value;
                AutoSize = value == LabelAutoSizeMode.Default || value == LabelAutoSizeMode.Horizontal;
                FitHeight();
            }
        }

        public event HyperlinkClickEventHandler HyperlinkClick;

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            FitHeight();
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            FitHeight();
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            // Only the hovered font is applied, and only when one is set; DevExpress also applies
            // the hovered colors and other appearance settings.
            if (AppearanceHovered.HasFont)
            {
                Font = AppearanceHovered.Font;
            }
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            if (AppearanceHovered.HasFont)
            {
                Font = Appearance.Font;
            }
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            // The label shows Text as plain text with the tags included, unlike DevExpress, which
            // draws the HTML tags as formatting. A click anywhere on the label raises
            // HyperlinkClick for the first link, where DevExpress raises it only for a click on a
            // link.
            Match link = AllowHtmlString ? HrefPattern.Match(Text ?? string.Empty) : Match.Empty;
            if (link.Success)
            {
                HyperlinkClick?.Invoke(this, new HyperlinkClickEventArgs { Link = link.Groups[1].Value.Trim() });
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                tip.Dispose();
            }
            base.Dispose(disposing);
        }

        private void ApplyAppearance()
        {
            Appearance.ApplyTo(this);
            TextAlign = Appearance.Alignment;
            if (Appearance.TextOptions.WordWrap == WordWrap.Wrap && autoSizeMode == LabelAutoSizeMode.Default)
            {
                AutoSize = false;
            }
        }

        private void FitHeight()
        {
            if (autoSizeMode == LabelAutoSizeMode.Vertical && Width > 0)
            {
                int height = GetPreferredSize(new Size(Width, 0)).Height;
                if (height != Height)
                {
                    Height = height;
                }
            }
        }
    }

    public class PanelControl : Panel, ISupportInitialize
    {
        public PanelControl()
        {
            Appearance.Changed += (sender, e) => Appearance.ApplyTo(this);
        }

        public AppearanceObject Appearance { get; } = new AppearanceObject();

        public new BorderStyles BorderStyle
        {
            get { return base.BorderStyle == System.Windows.Forms.BorderStyle.None ? BorderStyles.NoBorder : BorderStyles.Simple; }
            set { base.BorderStyle = value == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle; }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public class SplitGroupPanel : PanelControl
    {
    }

    /// <summary>
    /// Two panels side by side (Horizontal) or one above the other, the splitter SplitterPosition
    /// pixels from the fixed panel's edge (from Panel1 when neither is fixed).
    /// </summary>
    public class SplitContainerControl : SplitContainer
    {
        private bool horizontal = true;
        private int splitterPosition;
        private SplitFixedPanel fixedPanel = SplitFixedPanel.Panel1;
        private bool placed;

        public SplitContainerControl()
        {
            Panel1 = new SplitGroupPanel { Dock = DockStyle.Fill };
            Panel2 = new SplitGroupPanel { Dock = DockStyle.Fill };
            base.Panel1.Controls.Add(Panel1);
            base.Panel2.Controls.Add(Panel2);
            FixedPanel = SplitFixedPanel.Panel1;
        }

        public new SplitGroupPanel Panel1 { get; }

        public new SplitGroupPanel Panel2 { get; }

        public bool Horizontal
        {
            get { return horizontal; }
            set
            {
                horizontal = value;
                Orientation = value ? System.Windows.Forms.Orientation.Vertical : System.Windows.Forms.Orientation.Horizontal;
                PlaceSplitter();
            }
        }

        public new SplitFixedPanel FixedPanel
        {
            get { return fixedPanel; }
            set
            {
                fixedPanel = value;
                base.FixedPanel = value == SplitFixedPanel.Panel1 ? System.Windows.Forms.FixedPanel.Panel1 : value == SplitFixedPanel.Panel2 ? System.Windows.Forms.FixedPanel.Panel2 : System.Windows.Forms.FixedPanel.None;
            }
        }

        public int SplitterPosition
        {
            get { return splitterPosition; }
            set { splitterPosition = value; PlaceSplitter(); }
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            if (fixedPanel != SplitFixedPanel.None || !placed)
            {
                PlaceSplitter();
            }
        }

        /// <summary>
        /// Moves the splitter once the control is large enough for the position; with no fixed
        /// panel, later resizing keeps the proportion instead.
        /// </summary>
        private void PlaceSplitter()
        {
            int length = horizontal ? Width : Height;
            int distance = fixedPanel == SplitFixedPanel.Panel2 ? length - SplitterWidth - splitterPosition : splitterPosition;
            if (distance >= Panel1MinSize && distance <= length - SplitterWidth - Panel2MinSize)
            {
                SplitterDistance = distance;
                placed = true;
            }
        }
    }

    public class CheckEdit : CheckBox
    {
        public CheckEdit()
        {
            Properties.CaptionChanged += (sender, e) => Text = Properties.Caption;
        }

        public RepositoryItemCheckEdit Properties { get; } = new RepositoryItemCheckEdit();
    }

    /// <summary>
    /// Holds an SVG image; drawing SVG is not part of the stand-in, so the box shows its
    /// background only.
    /// </summary>
    public partial class SvgImageBox : Control, ISupportInitialize
    {
        private readonly System.Windows.Forms.ToolTip tip = new System.Windows.Forms.ToolTip();
        private string toolTip;

        public SvgImage SvgImage { get; set; }

        public SvgImageSizeMode SizeMode { get; set; }

        public string ToolTip
        {
            get { return toolTip; }
            set { toolTip = value; tip.SetToolTip(this, value); }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                tip.Dispose();
            }
            base.Dispose(disposing);
        }
    }

    public class MarqueeProgressBarControl : ProgressBar
    {
        public MarqueeProgressBarControl()
        {
            Style = ProgressBarStyle.Marquee;
        }

        public RepositoryItemMarqueeProgressBar Properties { get; } = new RepositoryItemMarqueeProgressBar();
    }
}
