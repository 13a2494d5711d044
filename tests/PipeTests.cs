/*
 * Starts one Launcher.exe process under mono for the whole test class and connects it to a
 * CrmServerFixture URL, a fresh pipe name and a fresh client id. The tests then drive
 * CComunicazioni calls that reach that launcher over the named pipe. Each test instance copies the
 * pipe name and client id into the static AppCaronte.Session and clears them on disposal.
 * StartClientNamedPipes must therefore run, through Connetti, after the constructor and before any
 * CRM call. Results are checked both in the returned outcomes and in files written under
 * Crm.CartellaDati.
 */
using CodicePerDLL.Classi.Dati;
using GecoWebScraping.Classi;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Xml.Serialization;
using TestScrapingLauncher.Classi;
using Xunit;

namespace TestScrapingLauncher.Tests
{
    /// <summary>
    /// Its own CRM replacement, and the launcher stand-in (stubs/Launcher) serving its pipe only, against it.
    /// </summary>
    public class LauncherFixture : IDisposable
    {
        private readonly Process _launcher;
        /// <summary>
        /// Read once at construction so Dispose can put back the caller's value; if the variable
        /// was unset this is null, and restoring null removes the variable again.
        /// </summary>
        private readonly string _xdgPrecedente = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
        public CrmServerFixture Crm { get; } = new CrmServerFixture();
        /// <summary>
        /// The N format gives 32 hex digits without dashes, so each fixture serves a pipe name no
        /// other run shares.
        /// </summary>
        public string NomeCanale { get; } = "TestLauncher_" + Guid.NewGuid().ToString("N");
        public string IdClient { get; } = Guid.NewGuid().ToString();

        public LauncherFixture()
        {
            // Trimming the trailing separator makes GetDirectoryName return the parent folder. For
            // a base of .../tests/bin/Release/net48/ the configuration is Release, and four levels
            // up from net48 is the folder holding tests, so the exe resolves to
            // .../stubs/Launcher/bin/Release/net48/Launcher.exe.
            string bin = AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar);
            string configurazione = Path.GetFileName(Path.GetDirectoryName(bin));
            string exe = Path.GetFullPath(Path.Combine(bin, "..", "..", "..", "..", "stubs", "Launcher", "bin", configurazione, "net48", "Launcher.exe"));
            // The exe path is quoted so a folder with spaces stays one argument; the CRM address,
            // the pipe name and the client id reach the launcher only through these flags.
            _launcher = Process.Start(new ProcessStartInfo("mono", $"\"{exe}\" --crm {Crm.Url} --pipe {NomeCanale} --client {IdClient}")
            {
                UseShellExecute = false, RedirectStandardOutput = true
            });
            // With stdout redirected the output must be read, or the launcher can block once the
            // pipe buffer fills; the empty handler discards each line.
            _launcher.OutputDataReceived += (s, e) => { };
            _launcher.BeginOutputReadLine();
            // il file dei dati privacy è scritto nella cartella dati utente: una cartella temporanea
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(Crm.CartellaDati, "utente"));
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", _xdgPrecedente);
            // Kills the launcher only if it is still running, waits at most five seconds for it to
            // exit, and only then disposes the CRM fixture it was talking to.
            if (!_launcher.HasExited) _launcher.Kill();
            _launcher.WaitForExit(5000);
            Crm.Dispose();
        }
    }

    public class PipeTests : IClassFixture<LauncherFixture>, IDisposable
    {
        private readonly LauncherFixture _launcher;
        private readonly CComunicazioni _com;

        public PipeTests(LauncherFixture pLauncher)
        {
            _launcher = pLauncher;
            // xUnit builds a new PipeTests for each test but shares one LauncherFixture across
            // them. Setting the session values here undoes changes made by earlier tests, such as
            // the unused pipe name set in StartFailsCleanlyWhenNoLauncherListens.
            AppCaronte.Session.NPName = pLauncher.NomeCanale;
            AppCaronte.Session.NPClientID = pLauncher.IdClient;
            _com = new CComunicazioni { urlBaseCrmTMaxLab = "http://127.0.0.1:9" };
        }

        public void Dispose()
        {
            AppCaronte.Session.NPName = null;
            AppCaronte.Session.NPClientID = null;
        }

        private async Task Connetti()
        {
            var esito = await _com.StartClientNamedPipes();
            Assert.True(esito.IsOk, esito.descrizione);
        }

        [Fact]
        public async Task StartFailsCleanlyWhenNoLauncherListens()
        {
            AppCaronte.Session.NPName = "NessunLauncher_" + Guid.NewGuid().ToString("N");

            var esito = await _com.StartClientNamedPipes();

            Assert.False(esito.IsOk);
            Assert.Contains(AppCaronte.Session.NPName, esito.descrizione);
        }

        [Fact]
        public async Task SubjectsSentThroughTheLauncherAreListedBack()
        {
            await Connetti();
            var invio = new AttivazioneLicenzeXML { licenza = new LicenzaXML { codice = "L01", password = "pwdL01", ragionesociale = "Studio L01" } };
            invio.condomini.Add(new CSoggettoFiscale("Condominio Ulivo", "80012340044") { comune = "Bari", attivo = true });
            string xml = Path.Combine(_launcher.Crm.CartellaDati, "soggetti.xml");
            using (var fs = File.Create(xml)) new XmlSerializer(typeof(AttivazioneLicenzeXML)).Serialize(fs, invio);

            var esitoInvio = await _com.InviaSoggettiFiscali("L01", "pwdL01", xml);
            var esitoLista = await _com.GetListaCondominiDaCrm("L01", "pwdL01");

            Assert.True(esitoInvio.IsOk, esitoInvio.descrizione);
            Assert.True(esitoLista.IsOk, esitoLista.descrizione);
            var c = Assert.Single(esitoLista.datoAggiuntivo.condomini);
            // Comparing as object arrays means attivo, sent as true, must come back equal to the
            // boxed int 1.
            Assert.Equal(new object[] { "80012340044", "Condominio Ulivo", "Bari", 1 }, new object[] { c.cf, c.nome, c.comune, c.attivo });
            // a list the launcher fails to get (no licence code) is an error, not an empty success
            Assert.False((await _com.GetListaCondominiDaCrm("", "")).IsOk);
        }

        [Fact]
        public async Task PrivacyDataReachTheCrmThroughTheLauncher()
        {
            await Connetti();
            var profilo = new CConfigurazioneProfiloCaronte { nome = "Studio L02", codice_licenza = "L02", password_licenza = "pwdL02" };
            var condominio = new CSoggettoFiscale("Condominio Pino", "80012340055");
            condominio.responsabili_privacy.Add(new CResponsabilePrivacy { TipoResponsabile = TipoResponsabilePrivacy_Enum.resp_protez_dati_esterno, RagioneSociale = "Dpo Srl" });
            profilo.listaCondominiAmministrati.Add(condominio);

            var esito = await _com.InviaDatiPrivacy(profilo, new List<CSoggettoFiscale> { condominio });

            Assert.True(esito.IsOk, esito.descrizione);
            Assert.Contains(File.ReadAllLines(Path.Combine(_launcher.Crm.CartellaDati, "privacy", "L02.dat")), r => r.StartsWith("010|") && r.Contains("|80012340055|"));
        }

        [Fact]
        public async Task DurcRequestGoesToTheDurcServiceThroughTheLauncher()
        {
            await Connetti();

            var esito = await _com.RichiestaDurc("L03", "pwdL03", new List<string> { "01234567890" });

            // Until the DURC replacement answers /geco, its refusal comes back naming it
            if (esito.IsOk) Assert.Equal("01234567890", Assert.Single(esito.datoAggiuntivo.richiedenti).cf);
            else Assert.Contains(_launcher.Crm.Url + "/geco", esito.descrizione);
        }

        [Fact]
        public async Task LicenceRequestsThroughTheLauncherAreRefused()
        {
            await Connetti();
            // The theme is swapped for these calls and restored in finally, so a failed assertion
            // does not leave it changed for later tests.
            CTema temaPrecedente = AppCaronte.Session.tema;
            AppCaronte.Session.tema = new CTema { nome = "QuiCondominioHub" };
            try
            {
                var servizi = await _com.ChiediInfoServizi("L04", "pwdL04", true, false);
                var anagrafica = await _com.GetAnagraficaClienteCrm("L04", "pwdL04");
                var clienti = await _com.GetListaClientiGartevia();

                Assert.True(servizi.IsOk, servizi.descrizione);
                // The info request itself succeeds; the refusal is carried inside its JSON payload
                // as licenza_valida false.
                Assert.False((bool)JObject.Parse(servizi.datoAggiuntivo)["licenza_valida"]);
                Assert.False(anagrafica.IsOk);
                Assert.Contains("Licenza non valida", anagrafica.descrizione);
                Assert.False(clienti.IsOk);
                Assert.Contains("Licenza non valida", clienti.descrizione);
            }
            finally
            {
                AppCaronte.Session.tema = temaPrecedente;
            }
        }
    }
}
