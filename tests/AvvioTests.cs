/*
 * Runs the program's start-up steps against a throwaway configuration folder and checks that a
 * saved licence comes back. It first saves a configuration with one profile, then runs the
 * session's GestioneDistributore and Inizializzazioni, then the first form's initialisation,
 * browser and configuration load. AppCaronte.Session is shared static state, so its theme,
 * settings and communications manager are saved first and put back at the end.
 */
using System;
using System.IO;
using System.Linq;
using GecoWebScraping.Classi;
using TestScrapingLauncher.Classi;
using TestScrapingLauncher.Forms;
using Xunit;

namespace TestScrapingLauncher.Tests
{
    public class AvvioTests
    {
        /// <summary>
        /// The start's steps in Program.Main's order, up to the configuration loaded from caronte.db.
        /// </summary>
        [Fact]
        public void Avvio_DalTemaAllaConfigurazioneCaricata()
        {
            // A unique folder per run, so a database left by another run cannot be read back; the
            // finally block deletes it.
            string cartella = Path.Combine(Path.GetTempPath(), "avvio_" + Guid.NewGuid().ToString("N"));
            string xdg = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
            // These three session members are overwritten during the run and restored in finally,
            // so later tests see their old values.
            var (tema, settings, comunicazioni) = (AppCaronte.Session.tema, AppCaronte.Session.settings, AppCaronte.Session.GestoreComunicazioni);
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", cartella);
            try
            {
                var salvata = new CConfigurazione();
                salvata.lstProfili.Add(new CConfigurazioneProfiloCaronte() { nome = "Studio", codice_licenza = "L1" });
                // Written before any start-up step so CaricaConfigurazione has something to read
                // later; licence L1 is the marker checked at the end.
                CLiteDB.SalvaConfigurazioneNelDB(salvata);

                AppCaronte.Session.GestioneDistributore();
                AppCaronte.Session.Inizializzazioni();
                Assert.Equal("TestScrapingLauncher", AppCaronte.Session.tema.titolo);
                Assert.NotEqual(default, AppCaronte.Session.tema.ColoreScuro);
                Assert.NotNull(AppCaronte.Session.applicationIcon);
                Assert.Equal(EnumBrandSoftware.TMaxLab, AppCaronte.Session.Brand);

                SupportoUi.Esegui(async () =>
                {
                    using (var frm = new FrmIniziale { Icon = AppCaronte.Session.applicationIcon })
                    {
                        try
                        {
                            Assert.True(await frm.Inizializzazioni());
                            Assert.NotNull(AppCaronte.Session.GestoreComunicazioni);
                            await frm.InizializzaWebBrowser();
                            Assert.NotNull(frm.FinestraBrowser);
                            Assert.True((await frm.CaricaConfigurazione(false)).IsOk);
                            Assert.Equal("L1", AppCaronte.Session.settings.lstProfili.Single().codice_licenza);
                        }
                        finally
                        {
                            // Runs even when an assertion fails, so the browser window is always
                            // closed; the ?. covers a failure that comes before
                            // InizializzaWebBrowser has created it.
                            frm.FinestraBrowser?.Dispose();
                        }
                    }
                }, 120);
            }
            finally
            {
                Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", xdg);
                (AppCaronte.Session.tema, AppCaronte.Session.settings, AppCaronte.Session.GestoreComunicazioni) = (tema, settings, comunicazioni);
                if (Directory.Exists(cartella)) Directory.Delete(cartella, true);
            }
        }
    }
}
