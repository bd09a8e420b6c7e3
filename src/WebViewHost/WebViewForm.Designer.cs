using System;

namespace WebViewHost
{
  internal partial class WebViewForm : DevExpress.XtraEditors.XtraForm
  {
    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
      {
        ComponentSetter.Kl346hY0AJi(components, ComponentSetter.py246fT9nqF);
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(CharacterSet.Kl346hY0AJi(typeof(WebViewForm).TypeHandle, CharacterSet.Instance));
      panelEnquiry = new DevExpress.XtraEditors.PanelControl();
      webViewEnquiry = new Microsoft.Web.WebView2.WinForms.WebView2();
      ComponentSetter.Kl346hY0AJi(panelEnquiry, ComponentSetter.NGC46JnEV61);
      ComponentSetter.Kl346hY0AJi(panelEnquiry, ComponentSetter.HSt4QAT1wbB);
      ComponentSetter.Kl346hY0AJi(webViewEnquiry, ComponentSetter.NGC46JnEV61);
      ComponentSetter.Kl346hY0AJi(this, ComponentSetter.ec64QavNCw8);
      InstanceHolderSeven.Kl346hY0AJi(((System.Windows.Forms.Control)panelEnquiry).Controls, webViewEnquiry, InstanceHolderSeven.Primary);
      InstanceHolderForty.Kl346hY0AJi(componentResourceManager, panelEnquiry, ResourceKeys.StringLookup.GetMessage(-794504410 ^ -794509138), InstanceHolderForty.Instance);
      CountryCode.Kl346hY0AJi(panelEnquiry, ResourceKeys.StringLookup.GetMessage(-794504410 ^ -794509138), CountryCode.Us);
      NodeStateSetter.Kl346hY0AJi(webViewEnquiry, false, NodeStateSetter.Rgf4GIrineo);
      SelfHolder35.Kl346hY0AJi(webViewEnquiry, null, SelfHolder35.ruh4GilgrOS);
      ProgressPanelBinder.Kl346hY0AJi(webViewEnquiry, DockHelper.Kl346hY0AJi(DockHelper.iHy4DoklHbs), ProgressPanelBinder.MgY4GL5Kh8x);
      InstanceHolderForty.Kl346hY0AJi(componentResourceManager, webViewEnquiry, ResourceKeys.StringLookup.GetMessage(1785891833 ^ -1848086481 ^ -72685456), InstanceHolderForty.Instance);
      CountryCode.Kl346hY0AJi(webViewEnquiry, ResourceKeys.StringLookup.GetMessage(-1555683618 ^ -1555679880), CountryCode.Us);
      SelfHolder55.Kl346hY0AJi(webViewEnquiry, 1d, SelfHolder55.Instance03);
      InstanceHolderNine.Kl346hY0AJi(webViewEnquiry, new System.EventHandler<Microsoft.Web.WebView2.Core.CoreWebView2InitializationCompletedEventArgs>(WebView2_CoreWebView2InitializationCompleted), InstanceHolderNine.Instance);
      InstanceHolderForty.Kl346hY0AJi(componentResourceManager, this, ResourceKeys.StringLookup.GetMessage(-1025251250 ^ -1025251078), InstanceHolderForty.Instance);
      SymbolTable.Kl346hY0AJi(this, System.Windows.Forms.AutoScaleMode.Dpi, SymbolTable.Instance);
      InstanceHolderSeven.Kl346hY0AJi(base.Controls, panelEnquiry, InstanceHolderSeven.Primary);
      OperatorTable.Kl346hY0AJi(InstanceHolderThirteen.Kl346hY0AJi(this, InstanceHolderThirteen.Instance), false, OperatorTable.Thirteenth);
      OperatorTable.Kl346hY0AJi(this, false, OperatorTable.Fifteenth);
      CountryCode.Kl346hY0AJi(this, ResourceKeys.StringLookup.GetMessage(189981970 << 2 ^ 759924726), CountryCode.Uk);
      OperatorTable.Kl346hY0AJi(this, false, OperatorTable.Sixteenth);
      ComponentSetter.Kl346hY0AJi(panelEnquiry, ComponentSetter.BXl4QmUoQQo);
      OperatorTable.Kl346hY0AJi(panelEnquiry, false, OperatorTable.Seventeenth);
      ComponentSetter.Kl346hY0AJi(webViewEnquiry, ComponentSetter.BXl4QmUoQQo);
      OperatorTable.Kl346hY0AJi(this, false, OperatorTable.Eighteenth);
    }

    private System.ComponentModel.IContainer components;

    private DevExpress.XtraEditors.PanelControl panelEnquiry;

    private Microsoft.Web.WebView2.WinForms.WebView2 webViewEnquiry;
  }
}
