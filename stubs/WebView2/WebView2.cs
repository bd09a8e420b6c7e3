// Stand-in for Microsoft.Web.WebView2.WinForms.WebView2: with no browser runtime here, it shows
// the text of the page its Source points at, without the markup, in a read-only text box.
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Net;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Forms;
using Microsoft.Web.WebView2.Core;

namespace Microsoft.Web.WebView2.WinForms
{
    public class CoreWebView2CreationProperties
    {
        public string BrowserExecutableFolder { get; set; }

        public string UserDataFolder { get; set; }
    }

    public class WebView2 : Control, ISupportInitialize
    {
        private static readonly Regex Hidden = new Regex(@"<(script|style|head)\b.*?</\1\s*>|<!--.*?-->", RegexOptions.IgnoreCase | RegexOptions.Singleline);
        private static readonly Regex Breaks = new Regex(@"<(br|/p|/div|/h[1-6]|/li|/tr|/table|/ul|/ol|/dt|/dd|/section|/article|/figure|/caption|/blockquote|/pre)\b[^>]*>", RegexOptions.IgnoreCase);
        private static readonly Regex Tags = new Regex(@"<[^>]*>");
        private static readonly Regex BlankLines = new Regex(@"[ \t]*(\r?\n[ \t]*){3,}");

        private readonly TextBox page = new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical, Dock = DockStyle.Fill, BackColor = Color.White };
        private Uri source;
        private double zoomFactor = 1d;

        public WebView2()
        {
            Controls.Add(page);
        }

        public CoreWebView2 CoreWebView2 { get; private set; }

        public CoreWebView2CreationProperties CreationProperties { get; set; }

        public bool AllowExternalDrop { get; set; } = true;

        public Color DefaultBackgroundColor
        {
            get { return page.BackColor; }
            set { page.BackColor = value; }
        }

        public double ZoomFactor
        {
            get { return zoomFactor; }
            set
            {
                zoomFactor = value;
                page.Font = new Font(Font.FontFamily, (float)(Font.Size * value));
            }
        }

        /// <summary>
        /// The page shown. Setting it before the CoreWebView2 exists creates it first, as
        /// EnsureCoreWebView2Async would with the default environment.
        /// </summary>
        public Uri Source
        {
            get { return source; }
            set
            {
                if (CoreWebView2 == null)
                {
                    EnsureCoreWebView2Async(null).Wait();
                }
                Navigate(value);
            }
        }

        public event EventHandler<CoreWebView2InitializationCompletedEventArgs> CoreWebView2InitializationCompleted;

        public event EventHandler<CoreWebView2WebMessageReceivedEventArgs> WebMessageReceived;

        /// <summary>
        /// Creates the CoreWebView2 once and raises CoreWebView2InitializationCompleted.
        /// </summary>
        public Task EnsureCoreWebView2Async(CoreWebView2Environment environment = null)
        {
            if (CoreWebView2 != null)
            {
                return Task.CompletedTask;
            }
            Exception failure = null;
            try
            {
                if (environment == null)
                {
                    environment = CoreWebView2Environment.CreateAsync(CreationProperties?.BrowserExecutableFolder, CreationProperties?.UserDataFolder).Result;
                }
                CoreWebView2 = new CoreWebView2(environment, Navigate);
            }
            catch (Exception e) when (e is IOException || e is UnauthorizedAccessException || e is AggregateException)
            {
                failure = e;
            }
            CoreWebView2InitializationCompleted?.Invoke(this, new CoreWebView2InitializationCompletedEventArgs(failure));
            return failure == null ? Task.CompletedTask : Task.FromException(failure);
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        /// <summary>
        /// Loads a file the URI names and shows its text; other URIs show the address only.
        /// </summary>
        private void Navigate(Uri uri)
        {
            source = uri;
            if (uri == null)
            {
                page.Text = string.Empty;
            }
            else if (uri.IsFile && File.Exists(uri.LocalPath))
            {
                page.Text = TextOf(File.ReadAllText(uri.LocalPath));
            }
            else
            {
                page.Text = uri.ToString();
            }
        }

        private static string TextOf(string html)
        {
            string text = Hidden.Replace(html, string.Empty);
            text = Breaks.Replace(text, "$0\r\n");
            text = WebUtility.HtmlDecode(Tags.Replace(text, string.Empty));
            text = text.Replace("\r\n", "\n").Replace("\n", "\r\n");
            return BlankLines.Replace(text, "\r\n\r\n").Trim();
        }
    }
}
