// Stand-in for AutoUpdater.NET (AutoUpdaterDotNET): reads the update feed at the given address,
// compares its version with the running program's and, when newer, offers to download and start the
// installer. Feed format (XML):
//   <item>
//     <version>2.1.0.20</version>
//     <url>https://server/percorso/setup.exe</url>
//     <changelog>https://server/percorso/novita.html</changelog>   (optional)
//   </item>
// In Synchronous mode Start waits for the check and lets a network error (WebException) reach the
// caller; otherwise the check runs in the background and errors are dropped.
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml.Linq;

namespace AutoUpdaterDotNET
{
    public interface IPersistenceProvider
    {
        Version GetSkippedVersion();
        void SetSkippedVersion(Version version);
    }

    /// <summary>
    /// Keeps the version the user chose to skip in a JSON file: {"SkippedVersion":"2.1.0.20"}.
    /// </summary>
    public class JsonFilePersistenceProvider : IPersistenceProvider
    {
        private readonly string _filePath;

        public JsonFilePersistenceProvider(string filePath)
        {
            _filePath = filePath;
        }

        public Version GetSkippedVersion()
        {
            if (!File.Exists(_filePath)) return null;
            var trovato = Regex.Match(File.ReadAllText(_filePath), "\"SkippedVersion\"\\s*:\\s*\"([^\"]*)\"");
            return trovato.Success && Version.TryParse(trovato.Groups[1].Value, out var versione) ? versione : null;
        }

        public void SetSkippedVersion(Version version)
        {
            File.WriteAllText(_filePath, "{\"SkippedVersion\":\"" + version + "\"}");
        }
    }

    public static class AutoUpdater
    {
        public static string AppTitle;
        public static IPersistenceProvider PersistenceProvider;
        public static bool Synchronous;

        /// <summary>
        /// Raised when the installer has been started and the program should close; with no handler
        /// the program exits by itself.
        /// </summary>
        public static event Action ApplicationExitEvent;

        public static void Start(string appCast)
        {
            if (string.IsNullOrEmpty(appCast)) return;
            if (Synchronous)
            {
                Controlla(appCast, Scarica(appCast));
                return;
            }
            var contesto = SynchronizationContext.Current;
            Task.Run(() => Scarica(appCast)).ContinueWith(t =>
            {
                if (t.Status != TaskStatus.RanToCompletion) return;
                if (contesto != null) contesto.Post(_ => Controlla(appCast, t.Result), null); else Controlla(appCast, t.Result);
            });
        }

        private static string Scarica(string pIndirizzo)
        {
            using (var client = new WebClient()) return client.DownloadString(pIndirizzo);
        }

        private static void Controlla(string pIndirizzo, string pFeed)
        {
            var item = XDocument.Parse(pFeed).Descendants("item").First();
            var disponibile = new Version(item.Element("version").Value.Trim());
            var installata = (Assembly.GetEntryAssembly() ?? Assembly.GetExecutingAssembly()).GetName().Version;
            if (disponibile <= installata || disponibile == PersistenceProvider?.GetSkippedVersion()) return;
            string novita = item.Element("changelog")?.Value.Trim();
            var risposta = MessageBox.Show(
                $"È disponibile una nuova versione di {AppTitle}: {disponibile} (installata: {installata})."
                + (string.IsNullOrEmpty(novita) ? "" : $"\n\nNovità: {novita}")
                + "\n\nSì: scarica e installa adesso.\nNo: ricorda più tardi.\nAnnulla: salta questa versione.",
                AppTitle, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Information);
            if (risposta == DialogResult.Cancel)
            {
                PersistenceProvider?.SetSkippedVersion(disponibile);
                return;
            }
            if (risposta != DialogResult.Yes) return;
            var indirizzo = new Uri(new Uri(pIndirizzo), item.Element("url").Value.Trim());
            string installer = Path.Combine(Path.GetTempPath(), Path.GetFileName(indirizzo.LocalPath));
            using (var client = new WebClient()) client.DownloadFile(indirizzo, installer);
            Process.Start(new ProcessStartInfo(installer) { UseShellExecute = true });
            if (ApplicationExitEvent != null) ApplicationExitEvent(); else Application.Exit();
        }
    }
}
