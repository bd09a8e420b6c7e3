using System;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace WebViewHost
{
  partial class WebViewForm : DevExpress.XtraEditors.XtraForm
  {
    /// <summary>
    /// Set under the form's lock by Navigate; once true, initialization completion skips loading
    /// the default enquiry page so an explicit navigation is not overwritten.
    /// </summary>
    private bool initialized;

    public WebViewForm()
    {
      InitializeComponent();

      string dataFolder = Severity.Kl346hY0AJi(gTxAdJ4GysUHE2rSH351.Kl346hY0AJi(gTxAdJ4GysUHE2rSH351.BUe4GF9Vuje), ResourceKeys.StringLookup.GetMessage(550638584 ^ 550633644), Severity.Medium);
      // Blocks on the environment task in the constructor, so the form is not created until the
      // WebView2 environment exists.
      Task<Microsoft.Web.WebView2.Core.CoreWebView2Environment> environmentTask = ColorTransform.Kl346hY0AJi(null, dataFolder, null, ColorTransform.Instance);
      SelfHolder108.Kl346hY0AJi(webViewEnquiry, environmentTask.Result, SelfHolder108.Instance01);
      Wallpaper.Kl346hY0AJi(webViewEnquiry, new EventHandler<Microsoft.Web.WebView2.Core.CoreWebView2WebMessageReceivedEventArgs>(WebView2_WebMessageReceived), Wallpaper.Tiled);
    }

    /// <summary>
    /// On an initialization error the message is shown in a dialog and the form closes; otherwise
    /// the default page loads only if no Navigate call came first.
    /// </summary>
    private void WebView2_CoreWebView2InitializationCompleted(object sender, Microsoft.Web.WebView2.Core.CoreWebView2InitializationCompletedEventArgs e)
    {
      if (TCkWyc4GnQMy0uGjDbBX.Kl346hY0AJi(e, TCkWyc4GnQMy0uGjDbBX.O5d4GSiCKDG) != null)
      {
        InstanceHolderThirtyNine.Kl346hY0AJi(this, ErrorCode.Kl346hY0AJi(TCkWyc4GnQMy0uGjDbBX.Kl346hY0AJi(e, TCkWyc4GnQMy0uGjDbBX.O5d4GSiCKDG), ErrorCode.Timeout), ErrorCode.Kl346hY0AJi(this, ErrorCode.Failed), MessageBoxButtons.OK, MessageBoxIcon.Hand, InstanceHolderThirtyNine.Instance);
        Close();
      }
      else
      {
        WebViewForm form = this;
        bool lockTaken = false;
        try
        {
          // Same lock as Navigate, so the check of initialized and the default navigation cannot
          // interleave with it.
          gADtWX4GXSTvIY0PQtLU.Kl346hY0AJi(form, ref lockTaken, gADtWX4GXSTvIY0PQtLU.Tpw4GrgaH6h);
          if (!initialized)
          {
            L8mgjW4Gd31rJXhYGfve.Kl346hY0AJi(webViewEnquiry, new Uri(Severity.Kl346hY0AJi(gTxAdJ4GysUHE2rSH351.Kl346hY0AJi(gTxAdJ4GysUHE2rSH351.uEr4Gkiaemi), ResourceKeys.StringLookup.GetMessage(29138095 >> 3 ^ 3637451), Severity.Medium)), L8mgjW4Gd31rJXhYGfve.O034GqcdhFK);
          }
        }
        finally
        {
          if (lockTaken)
          {
            SelfHolder72.Kl346hY0AJi(form, SelfHolder72.Instance01);
          }
        }
      }
    }

    /// <summary>
    /// A null uri is ignored. Calls from another thread are re-sent to the UI thread through
    /// Invoke.
    /// </summary>
    public void Navigate(Uri uri)
    {
      if (IXAs4X4GwX9GA9mkPkAJ.Kl346hY0AJi(uri, null, IXAs4X4GwX9GA9mkPkAJ.B2R4GNBfnRP))
      {
        return;
      }
      WebViewForm form = this;
      bool lockTaken = false;
      try
      {
        gADtWX4GXSTvIY0PQtLU.Kl346hY0AJi(form, ref lockTaken, gADtWX4GXSTvIY0PQtLU.Tpw4GrgaH6h);
        initialized = true;
      }
      finally
      {
        if (lockTaken)
        {
          SelfHolder72.Kl346hY0AJi(form, SelfHolder72.Instance01);
        }
      }
      if (SelfHolder118.Kl346hY0AJi(this, SelfHolder118.Instance01))
      {
        Invoke(new Action<Uri>(Navigate), uri);
      }
      else
      {
        L8mgjW4Gd31rJXhYGfve.Kl346hY0AJi(webViewEnquiry, uri, L8mgjW4Gd31rJXhYGfve.O034GqcdhFK);
      }
    }

    /// <summary>
    /// Any message from the page closes the window, whatever its content.
    /// </summary>
    private void WebView2_WebMessageReceived(object sender, Microsoft.Web.WebView2.Core.CoreWebView2WebMessageReceivedEventArgs e)
    {
      Close();
    }
  }
}
