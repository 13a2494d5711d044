/*
 * Checks CGestioneDurc end to end against the CRM fixture's DURC API and SMTP server. A test first
 * sets supplier states on the fixture through its admin query. It then calls the verify, list,
 * file-download or PEC-send methods and checks both the returned results and what getInfoDurc
 * reads back locally. The constructor points XDG_CONFIG_HOME at a fresh temporary folder and
 * points the session's DURC and CRM URLs at the fixture; Dispose restores the variable and deletes
 * the folder. Each instance draws its own licence code, so requests of different tests on the
 * shared server stay apart.
 */
using GecoWebScraping.Classi;
using GecoWebScraping.Classi.Dati;
using MimeKit;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Telerik.WinControls.UI;
using TestScrapingLauncher.Classi;
using Xunit;

namespace TestScrapingLauncher.Tests
{
    /// <summary>
    /// DURC checks and PEC requests against the DURC API and SMTP replacements (stubs/CrmServer), behind the licence
    /// check of the operation; caronte.db and the DURC files in a temp user folder, one licence code per test.
    /// </summary>
    [Collection("CrmServer")]
    public class DurcTests : IDisposable
    {
        private readonly CrmServerFixture _crm;
        /// <summary>
        /// xUnit builds a new class instance for every test, so each test gets its own folder name
        /// from a hyphen-free GUID.
        /// </summary>
        private readonly string _cartella = Path.Combine(Path.GetTempPath(), "durc_" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Read once so Dispose can put the value back; it is null when the variable was unset, and
        /// setting null removes the variable again.
        /// </summary>
        private readonly string _xdgPrecedente = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
        /// <summary>
        /// A "D" followed by 8 hex characters, sent as cod_cliente in every admin call and list
        /// request; the list assertions use Single, which needs this code to be unique per test.
        /// </summary>
        private readonly string _licenza = "D" + Guid.NewGuid().ToString("N").Substring(0, 8);

        public DurcTests(CrmServerFixture pCrm)
        {
            _crm = pCrm;
            // Set before any DURC data is written, so the local records start empty; the
            // refused-verify test depends on that.
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", _cartella);
            // Replaces the whole settings object, so every other setting keeps its default value;
            // the DURC API lives under "/durc" on the fixture.
            AppCaronte.Session.settings = new CConfigurazione { url_api_durc = pCrm.Url + "/durc" };
            // AppCaronte.Session is shared static state, and the CrmServer collection keeps these
            // tests from running in parallel with one another.
            AppCaronte.Session.GestoreComunicazioni = new CComunicazioni { urlBaseCrmTMaxLab = pCrm.Url };
        }

        public void Dispose()
        {
            // One test points url_api_durc at a one-shot HttpListener, so the URL is cleared
            // before the session settings are reused.
            AppCaronte.Session.settings.url_api_durc = null;
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", _xdgPrecedente);
            Directory.Delete(_cartella, true);
        }

        /// <summary>
        /// SMTP goes to the fixture's port on loopback without TLS; the PEC test expects the sender
        /// address here in the From header.
        /// </summary>
        private CConfigurazioneProfiloCaronte Profilo() => new CConfigurazioneProfiloCaronte
        {
            nome = "Studio", codice_licenza = _licenza, password_licenza = "pwd",
            server_smtp = "127.0.0.1", porta_smtp = _crm.PortaSmtp, usa_tls_smtp = false, utente_smtp = "studio@pec.example.com",
            password_smtp = "segreta", nome_mittente_smtp = "Studio Bianchi", email_mittente_smtp = "studio@pec.example.com"
        };

        /// <summary>
        /// The DURC office moves a request on (the replacement's admin way).
        /// </summary>
        private void Stato(string pCf, CStatoDurcFornitoreEnum pStato, string pRagioneSociale = "")
        {
            // The state goes as the enum's integer value and the company name is URL-escaped;
            // DownloadString throws on an HTTP error status, so a refused admin call fails the
            // test.
            new WebClient().DownloadString($"{_crm.Url}/durc/admin/stato?cf={pCf}&stato={(int)pStato}&cod_cliente={_licenza}&ragione_sociale={Uri.EscapeDataString(pRagioneSociale)}");
        }

        [Fact]
        public async Task VerifyStoresTheRecordAndThePdfOfAValidDurc()
        {
            Stato("01234567897", CStatoDurcFornitoreEnum.Durc_In_Corso_Di_Validita, "Edil Rossi Srl");
            var gestione = new CGestioneDurc();

            // The second supplier has no state set on the server, which gives the case of a
            // supplier the DURC office has never seen.
            var esito = await gestione.RichiediInfoDurcAPI(new List<CInfoFornitore> { new CInfoFornitore("01234567897", "Edil Rossi"), new CInfoFornitore("RSSMRA80A01H501U", "Mario Rossi") }, Profilo());

            Assert.True(esito.IsOk, esito.descrizione);
            var valido = (CDurcFornitori)gestione.getInfoDurc("01234567897").datoAggiuntivo;
            // The server state Durc_In_Corso_Di_Validita is stored as RegolareInCorsoDiValidita,
            // and the description is the name given in the request rather than the company name
            // given to the admin call. The expiry is today plus 120 days.
            Assert.Equal((CStatoDurcFornitoreEnum.RegolareInCorsoDiValidita, "Edil Rossi", DateTime.Today.AddDays(120)), (valido.Stato, valido.Descrizione, valido.DataScadenza));
            Assert.Equal(CStatoDurcFornitoreEnum.Durc_Mai_Richiesto, ((CDurcFornitori)gestione.getInfoDurc("RSSMRA80A01H501U").datoAggiuntivo).Stato);
            // the dialog's download
            var file = gestione.GetFileDurc("01234567897");
            Assert.True(file.IsOk, file.descrizione);
            // ReadAllText is enough to see the "%PDF-" header that every PDF file starts with.
            Assert.StartsWith("%PDF-", File.ReadAllText((string)file.datoAggiuntivo));

            // a reply with suppliers without request data: a new one is stored as never requested, a stored one keeps its state
            var porta = new TcpListener(IPAddress.Loopback, 0);
            porta.Start();
            string url = "http://127.0.0.1:" + ((IPEndPoint)porta.LocalEndpoint).Port;
            porta.Stop();
            using var servizio = new HttpListener();
            servizio.Prefixes.Add(url + "/");
            servizio.Start();
            // Answers a single request with a fixed reply body and then stops serving.
            _ = Task.Run(async () =>
            {
                var ctx = await servizio.GetContextAsync();
                // The first two suppliers come without a "richiesta" object; the third carries one
                // with esito 2.
                var dati = Encoding.UTF8.GetBytes("{\"richiedenti\":[{\"cf\":\"01234567897\"},{\"cf\":\"04567890126\"},{\"cf\":\"RSSMRA80A01H501U\",\"richiesta\":{\"esito\":2}}]}");
                ctx.Response.OutputStream.Write(dati, 0, dati.Length);
                ctx.Response.Close();
            });
            // The next verify call goes to this listener instead of the fixture.
            AppCaronte.Session.settings.url_api_durc = url;
            // Only the new supplier is asked for, yet the reply lists three suppliers, and all
            // three are checked below.
            esito = await gestione.RichiediInfoDurcAPI(new List<CInfoFornitore> { new CInfoFornitore("04567890126", "Pulizie Bianchi") }, Profilo());
            Assert.True(esito.IsOk, esito.descrizione);
            // The supplier already stored keeps the valid state from the first call, because its
            // entry in the reply has no request data.
            Assert.Equal(CStatoDurcFornitoreEnum.RegolareInCorsoDiValidita, ((CDurcFornitori)gestione.getInfoDurc("01234567897").datoAggiuntivo).Stato);
            var nuovo = (CDurcFornitori)gestione.getInfoDurc("04567890126").datoAggiuntivo;
            // The new supplier is stored as never requested, with the name passed in this call.
            Assert.Equal((CStatoDurcFornitoreEnum.Durc_Mai_Richiesto, "Pulizie Bianchi"), (nuovo.Stato, nuovo.Descrizione));
            // esito 2 in the reply turns the stored supplier's state into Durc_In_Lavorazione.
            Assert.Equal(CStatoDurcFornitoreEnum.Durc_In_Lavorazione, ((CDurcFornitori)gestione.getInfoDurc("RSSMRA80A01H501U").datoAggiuntivo).Stato);
        }

        [Fact]
        public async Task RefusedVerifyChangesNothingLocally()
        {
            var profilo = Profilo();
            // With an empty licence password the DURC service refuses the request.
            profilo.password_licenza = "";
            var gestione = new CGestioneDurc();

            var esito = await gestione.RichiediInfoDurcAPI(new List<CInfoFornitore> { new CInfoFornitore("01234567897", "Edil Rossi") }, profilo);

            // The refusal comes back as ErroreGestito in the result object, not as an exception.
            Assert.Equal(EsitoOperazioneEnum.ErroreGestito, esito.esito);
            // Item2 of the lookup with an empty code list stays empty, so the refused call stored
            // no supplier.
            Assert.Empty(gestione.getInfoFornitori(new List<string>()).Item2);
        }

        [Fact]
        public async Task ListShowsTheRequestsByStateAndDownloadWritesTheListedDurc()
        {
            Stato("01234567897", CStatoDurcFornitoreEnum.Durc_In_Corso_Di_Validita, "Edil Rossi Srl");
            Stato("02345678904", CStatoDurcFornitoreEnum.Durc_In_Lavorazione);
            var gestione = new CGestioneDurc();

            // as the list asks with its default filter
            var (esito, lista) = await gestione.getTuttiInfoDurcAPI(new CRichiestaListaDurcAPI
            {
                cod_cliente = _licenza, password = "pwd", da_data = DateTime.Now.AddDays(-15).ToString("yyyy-MM-dd"), a_data = DateTime.Now.ToString("yyyy-MM-dd"),
                stati = new List<int> { (int)CStatoDurcFornitoreEnum.Durc_In_Corso_Di_Validita }
            });

            Assert.True(esito.IsOk, esito.descrizione);
            var riga = Assert.Single(lista);
            // Unlike the local record, the list row carries the company name that was set through
            // the admin call.
            Assert.Equal(("01234567897", "Edil Rossi Srl"), (riga.CodiceFiscalePiva, riga.Descrizione));
            // A valid row carries both a request id and a file name.
            Assert.False(string.IsNullOrEmpty(riga.IdRichiesta) || string.IsNullOrEmpty(riga.NomeFile));

            // the download looks the row up in the whole list, then the main window downloads it (StartThread)
            var tutte = (await gestione.getTuttiInfoDurcAPI(new CRichiestaListaDurcAPI { cod_cliente = _licenza, password = "pwd" })).Item2;
            // A request still being worked on has no request id.
            Assert.Null(tutte.Single(x => x.CodiceFiscalePiva == "02345678904").IdRichiesta);
            var daScaricare = tutte.Single(x => x.CodiceFiscalePiva == "01234567897");
            // The verify stores the listed supplier locally before the list-based GetFileDurc
            // overload is called.
            Assert.True((await gestione.RichiediInfoDurcAPI(new List<CInfoFornitore> { new CInfoFornitore(daScaricare.CodiceFiscalePiva, daScaricare.Descrizione) }, Profilo())).IsOk);
            var (esitoFile, file) = gestione.GetFileDurc(new List<string> { daScaricare.CodiceFiscalePiva });
            Assert.True(esitoFile.IsOk, esitoFile.descrizione);
            Assert.StartsWith("%PDF-", File.ReadAllText(Assert.Single(file)));
            // a file that can't be written (a folder in its place) is not listed as downloaded
            File.Delete(file[0]);
            // A directory with the file's path makes the next write fail.
            Directory.CreateDirectory(file[0]);
            (esitoFile, file) = gestione.GetFileDurc(new List<string> { daScaricare.CodiceFiscalePiva });
            // A failed write is reported as a warning (Avviso), and the failed path is left out of
            // the returned list.
            Assert.Equal(EsitoOperazioneEnum.Avviso, esitoFile.esito);
            Assert.Empty(file);

            // the list screen's state filter, clicked as the drop-down does: "Tutti" stays exclusive
            SupportoUi.Esegui(async () =>
            {
                // The screen is disposed when the delegate ends.
                using var schermata = new UcListaDurc();
                var filtro = (RadCheckedDropDownList)schermata.Controls.Find("cddFiltroStato", true).Single();
                // Flips an item's Checked state the way a click would, then returns the texts of
                // the checked items joined by ", " in item order.
                string Clic(string pStato)
                {
                    var voce = filtro.Items.Single(x => x.Text == pStato);
                    voce.Checked = !voce.Checked;
                    return string.Join(", ", filtro.Items.Where(x => x.Checked).Select(x => x.Text));
                }
                // Checking "Tutti" leaves it as the only checked item.
                Assert.Equal("Tutti", Clic("Tutti"));
                // Checking a single state unchecks "Tutti", and checking another state adds to it.
                Assert.Equal("Nuova richiesta", Clic("Nuova richiesta"));
                Assert.Equal("Nuova richiesta, Durc valido", Clic("Durc valido"));

                // a list request the DURC service refuses shows its error
                var rifiutato = Profilo();
                rifiutato.password_licenza = "";
                // _profilo is private, so reflection sets the profile that the screen uses for its
                // list request.
                typeof(UcListaDurc).GetField("_profilo", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(schermata, rifiutato);
                // Started before the binding, so it is already waiting when the error box appears;
                // its result is compared with the box title.
                var messaggio = SupportoUi.ChiudiMessaggio();
                schermata.EffettuaDataBinding();
                Assert.Equal("Elenco Durc", await messaggio);
            });
        }

        [Fact]
        public async Task PecRequestReachesTheSmtpReplacementAndTheDurcOffice()
        {
            var profilo = Profilo();
            var gestione = new CGestioneDurc();
            // The supplier is stored locally before any PEC request is sent for it.
            Assert.True((await gestione.RichiediInfoDurcAPI(new List<CInfoFornitore> { new CInfoFornitore("03456789019", "Idraulica Verdi") }, profilo)).IsOk);
            var fattura = new CDatiFattura { CodiceSoggettoFiscale = "80012340011", IdentificativoFornitore = "03456789019" };
            // a send that fails (nothing on the SMTP port) records no request
            var senzaServer = Profilo();
            senzaServer.porta_smtp = 9;
            Assert.False((await gestione.inviaRichiestaDurcViaPEC(senzaServer, new List<CDatiFattura> { fattura })).IsOk);
            // After the failed send, the supplier's last-request date is still not today.
            Assert.NotEqual(DateTime.Today, ((CDurcFornitori)gestione.getInfoDurc("03456789019").datoAggiuntivo).DataUltimaRichiesta.Date);

            // The same invoice is passed twice; the Assert.Single below shows that only one
            // message reaches the server.
            var esito = await gestione.inviaRichiestaDurcViaPEC(profilo, new List<CDatiFattura> { fattura, fattura });

            Assert.True(esito.IsOk, esito.descrizione);
            MimeMessage messaggio = Assert.Single(Ricevuti("codice_fiscale_durc: 03456789019"));
            Assert.Equal(("Richiesta aggiornamento DURC", "durc@pec.vendor.example", "studio@pec.example.com"),
                (messaggio.Subject, messaggio.To.Mailboxes.Single().Address, messaggio.From.Mailboxes.Single().Address));
            // The body carries one "key: value" line per field; the condominium code comes from
            // the invoice's CodiceSoggettoFiscale.
            Assert.Contains("codice_fiscale_condominio: 80012340011", messaggio.TextBody);
            Assert.Contains($"codice_licenza: {_licenza}", messaggio.TextBody);
            // Only a successful send sets the last-request date to today.
            Assert.Equal(DateTime.Today, ((CDurcFornitori)gestione.getInfoDurc("03456789019").datoAggiuntivo).DataUltimaRichiesta.Date);
            var richiesta = (await gestione.getTuttiInfoDurcAPI(new CRichiestaListaDurcAPI { cod_cliente = _licenza, password = "pwd" })).Item2.Single();
            // The DURC office now lists the request as attesaRispostaInviata, with the invoice's
            // condominium as the requesting subject.
            Assert.Equal((CStatoDurcFornitoreEnum.attesaRispostaInviata, "80012340011"), (richiesta.Stato, richiesta.SoggettoRichiedente));
        }

        /// <summary>
        /// Messages stored by the SMTP replacement whose body holds the text (they are stored as they arrive).
        /// </summary>
        private List<MimeMessage> Ricevuti(string pTesto)
        {
            // The fixture's SMTP server keeps the received messages as .eml files in this folder.
            string cartella = Path.Combine(_crm.CartellaDati, "pec");
            // Polls up to 51 times with 100 ms pauses, about 5 seconds. If nothing matches, it
            // returns the empty list, so the caller's Assert.Single fails.
            for (int i = 0; ; i++)
            {
                // A missing folder counts as no messages, and a message without a text body is
                // matched as empty text.
                var messaggi = (Directory.Exists(cartella) ? Directory.GetFiles(cartella, "*.eml") : new string[0])
                    .Select(f => MimeMessage.Load(f)).Where(m => (m.TextBody ?? "").Contains(pTesto)).ToList();
                if (messaggi.Count > 0 || i == 50) return messaggi;
                Thread.Sleep(100);
            }
        }
    }
}
