// Placeholder declarations of the WebView2 runtime check the program calls (WebView2Install.GetInfo); issue 9 replaces them.
using System;

namespace Microsoft.Web.WebView2.Core
{
    public static class CoreWebView2Environment
    {
        public static string GetAvailableBrowserVersionString(string browserExecutableFolder = null) => throw new NotImplementedException();
    }

    public class WebView2RuntimeNotFoundException : Exception
    {
    }
}
