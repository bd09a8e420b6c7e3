/*
 * Shows a splash screen holding a marquee progress bar, three labels and an SVG image, whose
 * layout and text are applied from the form's resources.
 */
using DevExpress.XtraSplashScreen;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace LoadingSplash
{
    internal class LoadingSplashForm : SplashScreen
    {
        private IContainer components;
        private MarqueeProgressBarControl progressBarControl1;
        private LabelControl labelControl1;
        private LabelControl labelControl3;
        private LabelControl labelControl5;
        private SvgImageBox svgImageBox;

        public LoadingSplashForm()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Frees the designer container only on explicit disposal, then lets the base splash screen
        /// clean up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Layout stays suspended until every control is configured and added.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(LoadingSplashForm));
            progressBarControl1 = new MarqueeProgressBarControl();
            labelControl1 = new LabelControl();
            labelControl3 = new LabelControl();
            labelControl5 = new LabelControl();
            svgImageBox = new SvgImageBox();
            ((System.ComponentModel.ISupportInitialize)progressBarControl1.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)svgImageBox).BeginInit();
            SuspendLayout();
            resources.ApplyResources(progressBarControl1, "progressBarControl1");
            progressBarControl1.Name = "progressBarControl1";
            labelControl1.BorderStyle = BorderStyles.NoBorder;
            resources.ApplyResources(labelControl1, "labelControl1");
            labelControl1.Name = "labelControl1";
            resources.ApplyResources(labelControl3, "labelControl3");
            labelControl3.Name = "labelControl3";
            labelControl5.Appearance.Options.UseTextOptions = true;
            labelControl5.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            labelControl5.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            labelControl5.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(labelControl5, "labelControl5");
            labelControl5.Name = "labelControl5";
            svgImageBox.BackColor = Color.Transparent;
            resources.ApplyResources(svgImageBox, "svgImageBox");
            svgImageBox.Name = "svgImageBox";
            svgImageBox.SizeMode = DevExpress.XtraEditors.SvgImageSizeMode.Squeeze;
            svgImageBox.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("svgImageBox.Image");
            resources.ApplyResources(this, "$this");
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            Controls.Add(labelControl5);
            Controls.Add(labelControl3);
            Controls.Add(labelControl1);
            Controls.Add(progressBarControl1);
            Controls.Add(svgImageBox);
            Name = "LoadingSplashForm";
            ((ISupportInitialize)progressBarControl1.Properties).EndInit();
            ((ISupportInitialize)svgImageBox).EndInit();
            ResumeLayout(performLayout: false);
            PerformLayout();
        }
    }
}
