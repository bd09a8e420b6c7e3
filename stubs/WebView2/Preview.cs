// Stand-in for Microsoft.Web.WebView2.Core.WebView2RuntimeNotFoundException: what creating an
// environment throws where no browser runtime is installed. The stand-in environment needs none,
// so nothing here throws it.
using System;

namespace Microsoft.Web.WebView2.Core
{
    public class WebView2RuntimeNotFoundException : Exception
    {
        public WebView2RuntimeNotFoundException()
        {
        }

        public WebView2RuntimeNotFoundException(string message)
            : base(message)
        {
        }

        public WebView2RuntimeNotFoundException(string message, Exception inner)
            : base(message, inner)
        {
        }
    }
}
