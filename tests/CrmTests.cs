/*
 * Starts the stubs/CrmServer program once, points the session's communications manager at it, and
 * checks what it stores or returns. The tests send a ticket, fiscal subjects, a telematic file and
 * privacy data, and load the services catalogue. CrmServerFixture owns the process, its HTTP and
 * SMTP ports and the temp data folder. The collection attribute makes xUnit share that one fixture
 * and run these tests one after another. Each test that writes files uses its own licence code, so
 * its files can be told apart in the shared data folder.
 */
using CodicePerDLL.Classi.Dati;
using GecoWebScraping.Classi;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using TestScrapingLauncher.Classi;
using TestScrapingLauncher.Classi.API;
using Xunit;

namespace TestScrapingLauncher.Tests
{
    /// <summary>
    /// The CRM replacement (stubs/CrmServer) on a free port with a temp data folder, for the whole collection.
    /// </summary>
    public class CrmServerFixture : IDisposable
    {
        private readonly Process _server;
        public string Url { get; }
        /// <summary>Porta del server smtp della stessa sostituzione (messaggi in CartellaDati/pec).</summary>
        public int PortaSmtp { get; }
        public string CartellaDati { get; } = Path.Combine(Path.GetTempPath(), "crmtest_" + Guid.NewGuid().ToString("N"));

        public CrmServerFixture()
        {
            // For a base directory ending in bin/Debug/net48, configurazione becomes Debug. The
            // four .. steps then climb from net48 to the parent of the test project folder, where
            // the server is looked for under the same build configuration.
            string bin = AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar);
            string configurazione = Path.GetFileName(Path.GetDirectoryName(bin));
            string exe = Path.GetFullPath(Path.Combine(bin, "..", "..", "..", "..", "stubs", "CrmServer", "bin", configurazione, "net48", "CrmServer.exe"));
            // Both listeners stay open together so the OS hands out two different ports; both are
            // released before the server binds them.
            TcpListener libera = new TcpListener(IPAddress.Loopback, 0);
            libera.Start();
            int porta = ((IPEndPoint)libera.LocalEndpoint).Port;
            TcpListener liberaSmtp = new TcpListener(IPAddress.Loopback, 0);
            liberaSmtp.Start();
            PortaSmtp = ((IPEndPoint)liberaSmtp.LocalEndpoint).Port;
            liberaSmtp.Stop();
            libera.Stop();
            Url = "http://127.0.0.1:" + porta;

            // Runs the .NET Framework executable through mono with the ports and data folder
            // chosen above.
            _server = Process.Start(new ProcessStartInfo("mono", $"\"{exe}\" --port {porta} --data \"{CartellaDati}\" --smtp-port {PortaSmtp}")
            {
                UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true
            });
            _server.OutputDataReceived += (s, e) => { };
            _server.ErrorDataReceived += (s, e) => { };
            // Redirected output has to be read, or the child can block once the pipe buffer fills;
            // the empty handlers simply discard it.
            _server.BeginOutputReadLine();
            _server.BeginErrorReadLine();
            // Polls /login.php up to 150 times, 100 ms apart (about 15 s), until the server
            // answers. Only WebException is retried, and running out of tries fails the fixture
            // with the executable's path.
            for (int i = 0; i < 150; i++)
            {
                try { new WebClient().DownloadString(Url + "/login.php"); return; }
                catch (WebException) { Thread.Sleep(100); }
            }
            throw new Exception("CrmServer non avviato: " + exe);
        }

        public void Dispose()
        {
            // Kills the server only if it is still running, then gives it up to 5 s to exit before
            // deleting the data folder it wrote to.
            if (!_server.HasExited) _server.Kill();
            _server.WaitForExit(5000);
            if (Directory.Exists(CartellaDati)) Directory.Delete(CartellaDati, true);
        }
    }

    /// <summary>
    /// Every class marked with this collection shares one CrmServerFixture, created before the
    /// first such test and disposed after the last one.
    /// </summary>
    [CollectionDefinition("CrmServer")]
    public class CrmServerCollection : ICollectionFixture<CrmServerFixture> { }

    [Collection("CrmServer")]
    public class CrmTests
    {
        private readonly CrmServerFixture _crm;

        public CrmTests(CrmServerFixture pCrm)
        {
            _crm = pCrm;
            // The session is shared, so each test rebuilds the manager pointed at this server; it
            // is not restored afterwards.
            AppCaronte.Session.GestoreComunicazioni = new CComunicazioni { urlBaseCrmTMaxLab = pCrm.Url };
        }

        private static string FileDiProva(string pNome, string pTesto)
        {
            // A new GUID folder per call lets a test pick the exact file name the server is
            // expected to keep.
            string percorso = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"), pNome);
            Directory.CreateDirectory(Path.GetDirectoryName(percorso));
            File.WriteAllText(percorso, pTesto);
            return percorso;
        }

        private static CConfigurazioneProfiloCaronte Profilo(string pCodiceLicenza) => new CConfigurazioneProfiloCaronte
        {
            nome = "Studio " + pCodiceLicenza, codice_licenza = pCodiceLicenza, password_licenza = "pwd" + pCodiceLicenza
        };

        [Fact]
        public async Task TicketWithAttachmentsIsStoredByTheCrm()
        {
            var allegati = new List<string> { FileDiProva("preventivo.txt", "uno"), FileDiProva("visura.pdf", "due") };

            var esito = await new CGestioneTicketCrm().CreazioneTicketCrm("T01", "pwd", "Richiesta preventivo pratica", "Nuovo condominio",
                allegati, GruppiTicketEnum.TCK_QUAVITO_SGR, PrioritaTicketEnum.Media, false, false);

            Assert.True(esito.esito == EsitoOperazioneEnum.OK, esito.descrizione);
            // The data folder holds every test's tickets, so this ticket is found by its licence
            // code; Single fails if none or several match.
            string cartella = Directory.GetDirectories(Path.Combine(_crm.CartellaDati, "ticket"))
                .Single(d => File.ReadAllText(Path.Combine(d, "ticket.json")).Contains("\"T01\""));
            JObject ticket = JObject.Parse(File.ReadAllText(Path.Combine(cartella, "ticket.json")));
            Assert.Equal("Richiesta preventivo pratica", (string)ticket["oggetto"]);
            Assert.Equal("TCK_QUAVITO_SGR", (string)ticket["codice_gruppo"]);
            // Attachments are stored beside ticket.json under their original file names.
            Assert.Equal("due", File.ReadAllText(Path.Combine(cartella, "visura.pdf")));
        }

        [Fact]
        public async Task SubjectsSentAreListedBackIntoTheProfile()
        {
            var invio = new AttivazioneLicenzeXML { licenza = new LicenzaXML { codice = "S01", password = "pwdS01", ragionesociale = "Studio S01" } };
            invio.condomini.Add(new CSoggettoFiscale("Condominio Aurora", "80012340011") { comune = "Roma", attivo = true });
            invio.condomini.Add(new CSoggettoFiscale("Condominio Borea", "80012340022") { comune = "Milano", attivo = true });
            string xml = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xml");
            using (var fs = File.Create(xml)) new System.Xml.Serialization.XmlSerializer(typeof(AttivazioneLicenzeXML)).Serialize(fs, invio);

            var esitoInvio = await AppCaronte.Session.GestoreComunicazioni.InviaSoggettiFiscali("S01", "pwdS01", xml);
            Assert.True(esitoInvio.IsOk, esitoInvio.descrizione);

            // The profile already holds one of the two: only the other one is added
            var profilo = Profilo("S01");
            profilo.listaCondominiAmministrati.Add(new CSoggettoFiscale("Condominio Aurora", "80012340011"));
            // Aurora's code is already in the profile, so only Borea is returned and appended,
            // which leaves two entries.
            var aggiunti = await new CGestoreLicenze("S01", "pwdS01", true).AggiornaListaCondominiDaCrm(profilo);

            var borea = Assert.Single(aggiunti);
            Assert.Equal(new[] { "80012340022", "Condominio Borea", "Milano" }, new[] { borea.cf_piva, borea.nome, borea.comune });
            Assert.Equal(2, profilo.listaCondominiAmministrati.Count);

            // sent without the update flag, the subjects sent replace those of the licence
            invio.condomini.RemoveAt(0);
            using (var fs = File.Create(xml)) new System.Xml.Serialization.XmlSerializer(typeof(AttivazioneLicenzeXML)).Serialize(fs, invio);
            // The file is rewritten at the same path with Borea alone, and the list read back
            // holds only Borea's code.
            Assert.True((await AppCaronte.Session.GestoreComunicazioni.InviaSoggettiFiscali("S01", "pwdS01", xml, false)).IsOk);
            var lista = await AppCaronte.Session.GestoreComunicazioni.GetListaCondominiDaCrm("S01", "pwdS01");
            Assert.Equal(new[] { "80012340022" }, lista.datoAggiuntivo.condomini.Select(c => c.cf));
        }

        [Fact]
        public async Task TelematicFileReachesTheCrm()
        {
            string file = FileDiProva("CU2024.txt", "record telematico");

            // An empty subject list is enough for the file to be sent under the profile's licence.
            var esito = await new CApiHelperFiscali().InvioFileTelematico(new List<CSoggettoFiscale>(), Profilo("F01"),
                TipoFileFiscaleEnum.CU, TipoFatturazioneEnum.fatturaAlloStudio, file);

            Assert.True(esito.esito == EsitoOperazioneEnum.OK, esito.descrizione);
            // The request folder is found by the uploaded file's name, and its richiesta.json
            // records the file type as CU.
            string pratica = Directory.GetDirectories(Path.Combine(_crm.CartellaDati, "telematici"))
                .Single(d => File.Exists(Path.Combine(d, "CU2024.txt")));
            Assert.Equal("CU", (string)JObject.Parse(File.ReadAllText(Path.Combine(pratica, "richiesta.json")))["tipo_file"]);
        }

        [Fact]
        public async Task PrivacyDataReachTheCrm()
        {
            var profilo = Profilo("P01");
            var condominio = new CSoggettoFiscale("Condominio Cedro", "80012340033") { comune = "Torino" };
            condominio.responsabili_privacy.Add(new CResponsabilePrivacy { TipoResponsabile = TipoResponsabilePrivacy_Enum.resp_protez_dati_esterno, RagioneSociale = "Dpo Srl" });
            condominio.responsabili_privacy.Add(new CResponsabilePrivacy { TipoResponsabile = TipoResponsabilePrivacy_Enum.altro, RagioneSociale = "Pulizie Snc" });
            profilo.listaCondominiAmministrati.Add(condominio);

            // il file da inviare è scritto nella cartella dati utente: una cartella temporanea
            string configPrecedente = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
            // The variable is changed only around the send and restored in finally; the assertions
            // run after the restore.
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(_crm.CartellaDati, "utente"));
            CEsitoOperazione esito;
            try
            {
                esito = await AppCaronte.Session.GestoreComunicazioni.InviaDatiPrivacy(profilo, new List<CSoggettoFiscale> { condominio });
            }
            finally
            {
                Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", configPrecedente);
            }

            Assert.True(esito.IsOk, esito.descrizione);
            // The server stores the file under the licence code. The external officer appears on a
            // 010 line with the condominium's code, and the other officer on a 020 line led by its
            // name.
            string[] righe = File.ReadAllLines(Path.Combine(_crm.CartellaDati, "privacy", "P01.dat"));
            Assert.Contains(righe, r => r.StartsWith("010|") && r.Contains("|80012340033|") && r.Contains("|Dpo Srl|"));
            Assert.Contains(righe, r => r.StartsWith("020|Pulizie Snc|"));
        }

        [Fact]
        public async Task ServicesCatalogueIsLoadedWithoutDemoVariantsExceptCaronte()
        {
            CTema temaPrecedente = AppCaronte.Session.tema;
            // The theme is swapped for this call only and restored in finally, because the session
            // is shared.
            AppCaronte.Session.tema = new CTema { nome = "TMaxLab" };
            try
            {
                var esito = await AppCaronte.Session.GestoreComunicazioni.GetAnagraficaServizi();

                Assert.True(esito.IsOk, esito.descrizione);
                var servizi = AppCaronte.Session.AnagraficaServizi;
                CServizio durc = servizi.Single(s => s.codice == "DURC");
                Assert.True(durc.ha_gestione_condomini);
                // Demo variants are dropped from ordinary services, yet CAR keeps DEMOCAR.
                Assert.DoesNotContain(durc.varianti, v => v.CodiceVariante.Contains("DEMO"));
                Assert.Contains(servizi.Single(s => s.codice == "CAR").varianti, v => v.CodiceVariante == "DEMOCAR");
                // every service an operation needs is in the catalogue
                var necessari = CGestoreLicenze.getServiziNecessariPerOperazione(Enum.GetValues(typeof(OperazioniDisponibiliEnum)).Cast<OperazioniDisponibiliEnum>().ToList(), null);
                Assert.All(necessari, codice => Assert.Contains(servizi, s => s.codice == codice));
            }
            finally
            {
                AppCaronte.Session.tema = temaPrecedente;
            }
        }
    }
}
