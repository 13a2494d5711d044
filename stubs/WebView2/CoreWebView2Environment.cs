// Stand-in for WebView2's runtime check (CoreWebView2Environment): the runtime here is Debian's Chromium.
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Text.RegularExpressions;

namespace Microsoft.Web.WebView2.Core
{
    public static class CoreWebView2Environment
    {
        /// <summary>The version of the installed Chromium; WebView2RuntimeNotFoundException when there is none.</summary>
        public static string GetAvailableBrowserVersionString(string browserExecutableFolder = null)
        {
            try
            {
                var psi = new ProcessStartInfo("chromium", "--version") { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true };
                using (var processo = Process.Start(psi))
                {
                    _ = processo.StandardError.ReadToEndAsync();
                    var versione = Regex.Match(processo.StandardOutput.ReadToEnd(), @"\d+(\.\d+)+");
                    processo.WaitForExit();
                    if (processo.ExitCode == 0 && versione.Success) return versione.Value;
                }
            }
            catch (Win32Exception)
            {
                // chromium is not installed
            }
            throw new WebView2RuntimeNotFoundException();
        }
    }

    public class WebView2RuntimeNotFoundException : Exception
    {
    }
}
