namespace GecoWebScraping.Classi
{
    /// <summary>
    /// Esito della ricerca del runtime WebView2 (WebView2Install.GetInfo).
    /// </summary>
    public class InstallInfo
    {
        public InstallInfo(InstallType pInstallType)
        {
            InstallType = pInstallType;
        }

        public InstallType InstallType { get; }
    }
}
