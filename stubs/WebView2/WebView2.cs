// Placeholder declarations of the WebView2 members the program calls; issue 9 replaces them with the Chromium-driven stand-in.
using System;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Microsoft.Web.WebView2.Core
{
    public class CoreWebView2
    {
        public CoreWebView2Profile Profile { get; } = new CoreWebView2Profile();
        public Task<string> CallDevToolsProtocolMethodAsync(string methodName, string parametersAsJson) => throw new NotImplementedException();
        public void Navigate(string uri) => throw new NotImplementedException();
    }

    public class CoreWebView2Profile
    {
        public Task ClearBrowsingDataAsync() => throw new NotImplementedException();
    }
}

namespace Microsoft.Web.WebView2.WinForms
{
    using Microsoft.Web.WebView2.Core;

    public class WebView2 : Control
    {
        public CoreWebView2 CoreWebView2 { get; private set; }
        public Task EnsureCoreWebView2Async() => throw new NotImplementedException();
    }
}
