using Microsoft.Web.WebView2.Core;

namespace GecoWebScraping.Classi
{
    public static class WebView2Install
    {
        /// <summary>
        /// WebView2 se il runtime risponde con la sua versione, NotInstalled se manca.
        /// </summary>
        public static InstallInfo GetInfo()
        {
            try
            {
                CoreWebView2Environment.GetAvailableBrowserVersionString();
                return new InstallInfo(InstallType.WebView2);
            }
            catch (WebView2RuntimeNotFoundException)
            {
                return new InstallInfo(InstallType.NotInstalled);
            }
        }
    }
}
