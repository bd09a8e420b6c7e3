/*
 * Hosts a WebView2 control in a dialog-style form that opens a local page unless a caller has
 * already asked for another address. The constructor creates a WebView2 environment with its user
 * data under the temp folder and starts core initialization. When initialization completes, the
 * default page loads only if Navigate has not yet set the initialized flag; the flag is read and
 * written under a lock on the form. Any web message from the page closes the form.
 */
using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Microsoft.Web.WebView2.Core;
using Microsoft.Web.WebView2.WinForms;

namespace WebViewHost
{
  partial class WebViewForm : DevExpress.XtraEditors.XtraForm
  {
    /// <summary>
    /// Set by Navigate, so an early navigation request suppresses the default page.
    /// </summary>
    private bool initialized;

    public WebViewForm()
    {
      InitializeComponent();

      string dataFolder = Path.Combine(Path.GetTempPath(), ResourceKeys.StringLookup.GetMessage(550638584 ^ 550633644));
      // Reading Result blocks the constructor until the environment exists.
      Task<Microsoft.Web.WebView2.Core.CoreWebView2Environment> environmentTask = CoreWebView2Environment.CreateAsync(null, dataFolder, null);
      // Not awaited; completion arrives through the CoreWebView2InitializationCompleted event.
      webViewEnquiry.EnsureCoreWebView2Async(environmentTask.Result);
      webViewEnquiry.WebMessageReceived += new EventHandler<Microsoft.Web.WebView2.Core.CoreWebView2WebMessageReceivedEventArgs>(WebView2_WebMessageReceived);
    }

    private void WebView2_CoreWebView2InitializationCompleted(object sender, Microsoft.Web.WebView2.Core.CoreWebView2InitializationCompletedEventArgs e)
    {
      // On failure the error is shown with the form's title and the form closes.
      if (e.InitializationException != null)
      {
        MessageBox.Show(this, e.InitializationException.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
        Close();
      }
      else
      {
        WebViewForm form = this;
        bool lockTaken = false;
        try
        {
          Monitor.Enter(form, ref lockTaken);
          if (!initialized)
          {
            webViewEnquiry.Source = new Uri(Path.Combine(Application.StartupPath, ResourceKeys.StringLookup.GetMessage(29138095 >> 3 ^ 3637451)));
          }
        }
        finally
        {
          if (lockTaken)
          {
            Monitor.Exit(form);
          }
        }
      }
    }

    public void Navigate(Uri uri)
    {
      if (uri == null)
      {
        return;
      }
      WebViewForm form = this;
      bool lockTaken = false;
      try
      {
        Monitor.Enter(form, ref lockTaken);
        // Set before marshalling, so even a call made before initialization finishes keeps the
        // default page from replacing the requested address.
        initialized = true;
      }
      finally
      {
        if (lockTaken)
        {
          Monitor.Exit(form);
        }
      }
      if (this.InvokeRequired)
      {
        // Re-enters Navigate on the UI thread, which sets the flag again and then assigns Source.
        Invoke(new Action<Uri>(Navigate), uri);
      }
      else
      {
        webViewEnquiry.Source = uri;
      }
    }

    private void WebView2_WebMessageReceived(object sender, Microsoft.Web.WebView2.Core.CoreWebView2WebMessageReceivedEventArgs e)
    {
      // The message content is ignored; any message closes the form.
      Close();
    }
  }
}
