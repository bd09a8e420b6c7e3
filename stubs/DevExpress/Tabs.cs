// Stand-in for the DevExpress.XtraTab tab control and its pages, built on the Windows Forms
// TabControl.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraTab
{
    public class XtraTabPage : TabPage
    {
        /// <summary>
        /// Under Mono, a page whose handle is made before its tab control's stays in the hidden
        /// window that holds it; it is made again once the tab control has its own.
        /// </summary>
        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            if (Parent != null && !Parent.IsHandleCreated)
                Parent.HandleCreated += (sender, args) => RecreateHandle();
        }
    }

    public class XtraTabControl : TabControl, ISupportInitialize
    {
        public XtraTabPage SelectedTabPage
        {
            get { return SelectedTab as XtraTabPage; }
            set { SelectedTab = value; }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
