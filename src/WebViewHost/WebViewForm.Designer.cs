using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Microsoft.Web.WebView2.WinForms;

namespace WebViewHost
{
  internal partial class WebViewForm : DevExpress.XtraEditors.XtraForm
  {
    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(WebViewForm));
      panelEnquiry = new DevExpress.XtraEditors.PanelControl();
      webViewEnquiry = new Microsoft.Web.WebView2.WinForms.WebView2();
      ((ISupportInitialize)panelEnquiry).BeginInit();
      panelEnquiry.SuspendLayout();
      ((ISupportInitialize)webViewEnquiry).BeginInit();
      this.SuspendLayout();
      ((Control)panelEnquiry).Controls.Add(webViewEnquiry);
      componentResourceManager.ApplyResources(panelEnquiry, ResourceKeys.StringLookup.GetMessage(-794504410 ^ -794509138));
      panelEnquiry.Name = ResourceKeys.StringLookup.GetMessage(-794504410 ^ -794509138);
      webViewEnquiry.AllowExternalDrop = false;
      webViewEnquiry.CreationProperties = null;
      webViewEnquiry.DefaultBackgroundColor = Color.White;
      componentResourceManager.ApplyResources(webViewEnquiry, ResourceKeys.StringLookup.GetMessage(1785891833 ^ -1848086481 ^ -72685456));
      webViewEnquiry.Name = ResourceKeys.StringLookup.GetMessage(-1555683618 ^ -1555679880);
      webViewEnquiry.ZoomFactor = 1d;
      webViewEnquiry.CoreWebView2InitializationCompleted += new System.EventHandler<Microsoft.Web.WebView2.Core.CoreWebView2InitializationCompletedEventArgs>(WebView2_CoreWebView2InitializationCompleted);
      componentResourceManager.ApplyResources(this, ResourceKeys.StringLookup.GetMessage(-1025251250 ^ -1025251078));
      this.AutoScaleMode = AutoScaleMode.Dpi;
      base.Controls.Add(panelEnquiry);
      this.IconOptions.ShowIcon = false;
      this.MinimizeBox = false;
      this.Name = ResourceKeys.StringLookup.GetMessage(189981970 << 2 ^ 759924726);
      this.ShowInTaskbar = false;
      ((ISupportInitialize)panelEnquiry).EndInit();
      panelEnquiry.ResumeLayout(false);
      ((ISupportInitialize)webViewEnquiry).EndInit();
      this.ResumeLayout(false);
    }

    private System.ComponentModel.IContainer components;

    private DevExpress.XtraEditors.PanelControl panelEnquiry;

    private Microsoft.Web.WebView2.WinForms.WebView2 webViewEnquiry;
  }
}
