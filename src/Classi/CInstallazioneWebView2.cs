/*
 * Checks whether the WebView2 runtime is installed and, if not, warns the user and launches the
 * setup executable shipped next to the application.
 */
using GecoWebScraping.Classi;
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

namespace TestScrapingLauncher.Classi
{
    public static class CInstallazioneWebView2
    {
        public static void VerificaEInstallaWebView2()
        {
            var info = WebView2Install.GetInfo();

            // The whole condition is true for any install type other than InstallType.WebView2,
            // NotInstalled included.
            if (info.InstallType == InstallType.NotInstalled || info.InstallType != InstallType.WebView2)
            {
                CUtility.CaronteMessageBox("L'applicazione richiede l'installazione di Microsoft WebView2 e attualmente questo componente non è installato, adesso verrà avviata l'installazione del pacchetto", "WebView2 non installato", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                AvviaSetupWebView2();
            }
        }

        public static void AvviaSetupWebView2()
        {
            // The installer is looked for in the application's base directory, not the working
            // directory.
            string setupWebView2 = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "MicrosoftEdgeWebview2Setup.exe");
            if (File.Exists(setupWebView2))
            {
                using Process process = new Process();
                process.StartInfo.FileName = setupWebView2;
                // The setup is only started, not waited on, so the method returns while
                // installation may still be running. Disposing the Process object does not stop
                // the launched installer.
                process.Start();
            } else
            {
                MessageBox.Show($"Impossibile trovare il file di setup di WebView2\n\r\n\r{setupWebView2}", "Errore", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
