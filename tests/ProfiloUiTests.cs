/*
 * These tests drive the profile screen, the profile wizard and the fiscal subject form on the UI
 * thread. They run against the shared CrmServerFixture, in a temporary folder that XDG_CONFIG_HOME
 * points to. The constructor replaces static session state (theme, settings with two seeded
 * profiles, CRM address, postal list) and Dispose puts back the values captured in the fields, so
 * no test leaks state into the next. Each test opens the main window, types into controls, presses
 * buttons and answers modal windows through Rispondi, which must be started before the click that
 * opens the first window. Results are checked on screen and then by reading the saved
 * configuration back with Salvato. The Collection attribute puts these tests in the CrmServer
 * collection, so xUnit does not run them in parallel with each other.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using GecoWebScraping.Classi;
using Telerik.WinControls.UI;
using TestScrapingLauncher.Classi;
using TestScrapingLauncher.Forms;
using TestScrapingLauncher.Forms.Controlli;
using Xunit;

namespace TestScrapingLauncher.Tests
{
    /// <summary>
    /// The profile screen (UcProfilo) opened from the main window's toolbar and the profile wizard, in a
    /// temporary user folder, against the CRM replacement (its licence server always refuses).
    /// </summary>
    [Collection("CrmServer")]
    public class ProfiloUiTests : IDisposable
    {
        /// <summary>
        /// The fixture supplies the CRM address, its data folder (CartellaDati) and the SMTP port
        /// that the tests read or write.
        /// </summary>
        private readonly CrmServerFixture _crm;
        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets its own folder, named with
        /// a fresh Guid.
        /// </summary>
        private readonly string _cartella = Path.Combine(Path.GetTempPath(), "profiloui_" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// The value may be null; passing null back to SetEnvironmentVariable in Dispose removes
        /// the variable again.
        /// </summary>
        private readonly string _xdg = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
        /// <summary>
        /// Captured before the constructor overwrites them. The flag attivaGestioneLicenze is never
        /// set here but is restored anyway, so a change made by a test is also undone.
        /// </summary>
        private readonly (CTema, CConfigurazione, CComunicazioni, bool, List<CPostalizzazioneConfig>) _sessione = (AppCaronte.Session.tema, AppCaronte.Session.settings,
            AppCaronte.Session.GestoreComunicazioni, AppCaronte.Session.attivaGestioneLicenze, AppCaronte.Session.ListaUrlPostalizzazione);
        // la preparazione dei lanci (estrazione dei soggetti) imposta dai settings anche l'attesa del browser
        private readonly bool _attesaDOM = CIstanzaScraping.usaAttesaDOMInveceDiCompleted;
        /// <summary>
        /// The tests change these two objects (subjects, registration flag, licence manager) before
        /// opening the screen, and the screen shows them. _bianchi takes _rossi's licence code, so
        /// the two profiles share one code.
        /// </summary>
        private readonly CConfigurazioneProfiloCaronte _rossi, _bianchi;

        /// <summary>
        /// The folder and XDG_CONFIG_HOME are set before any settings object is built, so any
        /// configuration path that follows XDG_CONFIG_HOME resolves inside the temporary folder.
        /// </summary>
        public ProfiloUiTests(CrmServerFixture pCrm)
        {
            _crm = pCrm;
            Directory.CreateDirectory(_cartella);
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", _cartella);
            AppCaronte.Session.tema = new CTema() { nome = "Prova" };
            AppCaronte.Session.settings = new CConfigurazione();
            // The licence code is U followed by 8 hex characters of a new Guid, so files keyed by
            // licence code in the fixture's shared data folder differ from one test to the next.
            _rossi = Profilo("Studio Rossi", "U" + Guid.NewGuid().ToString("N").Substring(0, 8));
            _bianchi = Profilo("Amministrazioni Bianchi", _rossi.codice_licenza);
            AppCaronte.Session.settings.lstProfili.AddRange(new[] { _rossi, _bianchi });
            // The Crm test later swaps this address for one that cannot be reached.
            AppCaronte.Session.GestoreComunicazioni = new CComunicazioni { urlBaseCrmTMaxLab = pCrm.Url };
            // Two entries: the first has an empty URL. Choosing index 1 in cmbPostalizzatore gives
            // the profile the second URL, as the save test checks.
            AppCaronte.Session.ListaUrlPostalizzazione = new List<CPostalizzazioneConfig> { new CPostalizzazioneConfig { Url = "" }, new CPostalizzazioneConfig { Url = "http://127.0.0.1/posta" } };
        }

        public void Dispose()
        {
            // The environment and the static values are restored first, then the folder is deleted
            // recursively along with whatever the test saved in it.
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", _xdg);
            CIstanzaScraping.usaAttesaDOMInveceDiCompleted = _attesaDOM;
            (AppCaronte.Session.tema, AppCaronte.Session.settings, AppCaronte.Session.GestoreComunicazioni, AppCaronte.Session.attivaGestioneLicenze, AppCaronte.Session.ListaUrlPostalizzazione) = _sessione;
            Directory.Delete(_cartella, true);
        }

        /// <summary>
        /// A registered profile (dates never set, as the wizard leaves them) whose data pass the screen's validation.
        /// </summary>
        private static CConfigurazioneProfiloCaronte Profilo(string pNome, string pLicenza) => new CConfigurazioneProfiloCaronte
        {
            nome = pNome, codice_licenza = pLicenza, password_licenza = "pwd", utente_registrato = true, tipologiaUtenzaEnum = TipologiaUtenza_Enum.amm,
            email_utente = "studio@example.it", ragsoc_fatturazione = pNome, cf_piva_fatturazione = "12345678903", indirizzo_fatturazione = "Via Roma",
            cap_fatturazione = "00100", codice_istat_comune_fatturazione = "H501", provincia_fatturazione = "RM", email_fatturazione = "fatture@example.it",
            telefono_fatturazione = "06123456", ragsoc_amm = pNome, cf_piva_amm = "12345678903", indirizzo_amm = "Via Roma", cap_amm = "00100",
            codice_istat_comune_amm = "H501", provincia_amm = "RM", email_amm = "amm@example.it", telefono_amm = "06123456", utente = "RSSMRA80A01H501U"
        };

        /// <summary>
        /// Searches all nested children. Single throws when the name is missing or appears more
        /// than once, and the cast throws on the wrong type, so a renamed control fails the test at
        /// once.
        /// </summary>
        private static T Trova<T>(Control pContenitore, string pNome) where T : Control => (T)pContenitore.Controls.Find(pNome, true).Single();

        /// <summary>
        /// PerformClick runs the handler synchronously. If it opens a modal window, the call
        /// returns only after that window closes, which is why tests start Rispondi before calling
        /// this.
        /// </summary>
        private static void Premi(Control pUc, string pNome) => Trova<Button>(pUc, pNome).PerformClick();

        /// <summary>
        /// Switches the tab by setting the page view's SelectedPage. Pages that load their content
        /// on selection are loaded this way.
        /// </summary>
        private static void Scheda(Control pUc, string pNome) => Trova<RadPageView>(pUc, "multiTab").SelectedPage = Trova<RadPageViewPage>(pUc, pNome);

        /// <summary>
        /// Reloads the whole configuration from the database each time. The result is null when
        /// nothing has been saved or no profile has exactly that name, and SingleOrDefault throws
        /// on a duplicate name.
        /// </summary>
        private static CConfigurazioneProfiloCaronte Salvato(string pNome) => CLiteDB.CaricaConfigurazioneDaDB()?.lstProfili.SingleOrDefault(p => p.nome == pNome);

        // risposte alle finestre modali, nell'ordine in cui il programma le apre
        private static readonly Action<Form> Si = f => f.DialogResult = DialogResult.Yes, No = f => f.DialogResult = DialogResult.No, Ok = f => f.Close();

        /// <summary>
        /// Picks pPercorso in the file dialog, as typed in its file name box and confirmed.
        /// </summary>
        private static Action<Form> File(string pPercorso) => f =>
        {
            // The file dialog is found by the first combo box whose text ends in .csv, that is the
            // box holding the proposed file name. It throws if there is none.
            CComuniStatiche.getControlliRicorsiva<ComboBox>(f.Controls).First(c => c.Text.EndsWith(".csv")).Text = pPercorso;
            ((IButtonControl)f.AcceptButton).PerformClick();
        };

        /// <summary>
        /// On the UI thread: waits for each modal window the program opens in turn and answers it; returns
        /// their titles and texts.
        /// </summary>
        private static async Task<List<string>> Rispondi(params Action<Form>[] pRisposte)
        {
            // Each answered window adds one entry, "title: text", in the order the windows
            // appeared.
            var testi = new List<string>();
            // The window just answered can still be open and visible while it closes, so it is
            // excluded from the next search and is not answered twice.
            Form precedente = null;
            foreach (var risposta in pRisposte)
            {
                Form finestra = null;
                // Polls every 100 ms, up to 300 times (about 30 seconds) per window. Because the
                // caller starts this before the click, each Delay continuation runs in the UI
                // message loop, including the loop of a modal window, while PerformClick is still
                // blocked.
                for (int i = 0; i < 300 && finestra == null; i++)
                {
                    await Task.Delay(100);
                    // Takes the first visible modal form. Non-modal windows such as the progress
                    // window are ignored.
                    finestra = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && f.Visible && f != precedente);
                }
                // On a timeout the remaining answers are dropped and the shorter list is returned,
                // so assertions on Single, Count or index fail instead of the test hanging.
                if (finestra == null) break;
                // A message box form carries its text in the private field msgbox_text. Any other
                // form falls back to the text of all its text boxes joined by spaces.
                object testo = finestra.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic)?.GetValue(finestra);
                // Tests take the title with Split(':')[0] or match the whole entry with
                // StartsWith, Contains or a regex.
                testi.Add(finestra.Text + ": " + (testo ?? string.Join(" ", CComuniStatiche.getControlliRicorsiva<TextBoxBase>(finestra.Controls).Select(t => t.Text))));
                // The text is read before the answer, because answering closes the window.
                risposta(finestra);
                precedente = finestra;
            }
            return testi;
        }

        /// <summary>
        /// On the UI thread: waits until the progress window is closed, that is until the job behind it has ended.
        /// </summary>
        private static async Task FineElaborazione()
        {
            while (Application.OpenForms.OfType<FrmProgress>().Any(f => f.Visible)) await Task.Delay(100);
        }

        /// <summary>
        /// On the UI thread: the main window, its "Profili utente" button pressed, then pCorpo with the screen it opened.
        /// </summary>
        private static void ConProfili(Func<FrmIniziale, UcProfilo, Task> pCorpo, string pProfilo = null)
        {
            SupportoUi.Esegui(async () =>
            {
                // With no name given, the screen opens on Studio Rossi, the first profile in the
                // list, as the tests that pass nothing assume when they edit _rossi.
                using (var finestra = new FrmIniziale() { UltimoNomeProfiloScelto = pProfilo })
                {
                    // Assigned before the window is shown and the toolbar button is pressed. The
                    // screen the click opens is then looked up in RenderingZone.
                    finestra.GestoreUserControl = new CGestoreUserControl(finestra);
                    finestra.Show();
                    Trova<Button>(finestra, "cmdProfiliUtente").PerformClick();
                    // Lets messages queued by the click be handled before the screen is searched.
                    Application.DoEvents();
                    try
                    {
                        // Single fails the test if the click did not put exactly one profile
                        // screen into RenderingZone.
                        await pCorpo(finestra, finestra.RenderingZone.Controls.OfType<UcProfilo>().Single());
                        // A job the body started may still show the progress window. Waiting here
                        // keeps the main window from being disposed under it.
                        await FineElaborazione();
                    }
                    finally
                    {
                        // Runs whether or not the body failed. The null check is needed because
                        // only the tests that call InizializzaWebBrowser create the browser
                        // window.
                        finestra.FinestraBrowser?.Dispose();
                    }
                }
            }, 120);
        }

        [Fact]
        public void Salvataggio_PortaNelDbIDatiDelleSchede()
        {
            // The fields edited sit on different tabs of the screen, so a single save has to
            // collect all of them.
            ConProfili(async (finestra, uc) =>
            {
                SupportoUi.Scrivi(uc, "txtEmailFatturazione", "amministrazione@rossi.it");
                SupportoUi.Scrivi(uc, "txtLoginVmeet", "rossi.vmeet");
                SupportoUi.Scrivi(uc, "txtPasswordVMeet", "pwdVmeet");
                SupportoUi.Scrivi(uc, "txtLoginQrTime", "rossi.qrtime");
                // Index 1 is the second postal entry from the constructor, the one with a
                // non-empty URL.
                Trova<RadDropDownList>(uc, "cmbPostalizzatore").SelectedIndex = 1;
                SupportoUi.Scrivi(uc, "txtLoginPostalizzazione", "rossi.posta");
                var messaggi = Rispondi(Ok);
                Premi(uc, "cmdSalvaProfilo");
                // Exactly one window is expected, and only its title is compared.
                Assert.Equal("Salvataggio profilo utente", (await messaggi).Single().Split(':')[0]);
            }, "Studio Rossi");

            // Read after the window is disposed, so the value comes from the database and not from
            // the screen.
            var salvato = Salvato("Studio Rossi");
            // email_utente is never typed and keeps the value Profilo gave it, which shows the
            // save kept untouched fields.
            Assert.Equal(new[] { "amministrazione@rossi.it", "studio@example.it", "rossi.vmeet", "pwdVmeet", "rossi.qrtime", "rossi.posta" },
                new[] { salvato.email_fatturazione, salvato.email_utente, salvato.login_vmeet, salvato.password_vmeet, salvato.login_qrtime, salvato.login_postalizzazione });
            Assert.Equal("http://127.0.0.1/posta", salvato.url_postalizzazione);
        }

        /// <summary>
        /// The cases are an empty business name, an empty phone number, a VAT number differing from
        /// the accepted one only in its last digit, an email with nothing after @, and a user email
        /// change made while the profile is unregistered.
        /// </summary>
        [Theory]
        [InlineData("txtRagioneSociale", "")]
        [InlineData("txtTelefonoAmm", "")]
        [InlineData("txtCF_PivaAmm", "12345678900")]
        [InlineData("txtEmailFatturazione", "fatture@")]
        [InlineData("txtEmailUtente", "nuova@example.it", false)]
        public void Salvataggio_DatoObbligatorioMancanteONonValidoRifiutato(string pCampo, string pValore, bool pRegistrato = true)
        {
            // Set before the screen opens, so the screen loads the profile in that state.
            _rossi.utente_registrato = pRegistrato;
            ConProfili(async (finestra, uc) =>
            {
                SupportoUi.Scrivi(uc, pCampo, pValore);
                Premi(uc, "cmdSalvaProfilo");
                // Save stays enabled after the refused save, so the edit is still pending.
                Assert.True(Trova<Button>(uc, "cmdSalvaProfilo").Enabled);
                // passando all'altro profilo con "Sì" il salvataggio è rifiutato: restano il profilo e la modifica
                var messaggi = Rispondi(Si);
                // Making Bianchi's row current while an edit is pending raises the prompt that
                // Rispondi answers with Yes.
                Trova<RadGridView>(uc, "grdProfili").Rows[1].IsCurrent = true;
                await messaggi;
                // The screen still shows Studio Rossi, and the field still holds the rejected
                // value.
                Assert.Equal(("Studio Rossi", pValore), (Trova<TextBox>(uc, "txtNomeProfilo").Text, Trova<Control>(uc, pCampo).Text));
            });

            // Null means no configuration was saved at all during the test.
            Assert.Null(Salvato("Studio Rossi"));
            // The in-memory profile was not changed either; its business name is still the value
            // Profilo set.
            Assert.Equal("Studio Rossi", _rossi.ragsoc_fatturazione);
        }

        [Fact]
        public void Annulla_RiportaIDatiDelProfilo()
        {
            ConProfili(async (finestra, uc) =>
            {
                SupportoUi.Scrivi(uc, "txtLocalitaFatturazione", "Prati");
                Assert.True(Trova<Button>(uc, "cmdAnnulla").Enabled);
                var messaggi = Rispondi(Si);
                Premi(uc, "cmdAnnulla");
                await messaggi;
                Assert.Equal("", Trova<TextBox>(uc, "txtLocalitaFatturazione").Text);
                Assert.False(Trova<Button>(uc, "cmdSalvaProfilo").Enabled);
            });
        }

        /// <summary>
        /// Cases: a new name is accepted, while an empty name and the other profile's name are
        /// refused. The upper-case copy is refused too, so the duplicate check ignores case.
        /// </summary>
        [Theory]
        [InlineData("Studio Rossi Roma", "Studio Rossi Roma")]
        [InlineData("", "Studio Rossi")]
        [InlineData("Amministrazioni Bianchi", "Studio Rossi")]
        [InlineData("AMMINISTRAZIONI BIANCHI", "Studio Rossi")]
        public void Rinomina_NomeVuotoODoppioRifiutato(string pNuovoNome, string pAtteso)
        {
            ConProfili(async (finestra, uc) =>
            {
                // The rename window holds one text box; setting DialogResult to OK confirms it.
                Action<Form> nome = f => { CComuniStatiche.getControlliRicorsiva<TextBox>(f.Controls).Single().Text = pNuovoNome; f.DialogResult = DialogResult.OK; };
                // An accepted name opens only the rename window. A refused one also opens an error
                // message, closed with Ok.
                var messaggi = pAtteso == pNuovoNome ? Rispondi(nome) : Rispondi(nome, Ok);
                Premi(uc, "cmdCambiaNomeProfilo");
                // The rename changes _rossi in place, synchronously within the click.
                Assert.Equal(pAtteso, _rossi.nome);
                Assert.Equal(pAtteso == pNuovoNome ? 1 : 2, (await messaggi).Count);
            });

            // For the exact duplicate, null also requires that nothing was saved, since any saved
            // configuration would contain Bianchi.
            Assert.Equal(pAtteso == pNuovoNome, Salvato(pNuovoNome) != null);
        }

        [Fact]
        public void Elimina_IlProfiloSceltoEsceDalDb()
        {
            // Opened on Bianchi. After the Yes to the delete prompt, the screen moves to the
            // remaining profile.
            ConProfili(async (finestra, uc) =>
            {
                var messaggi = Rispondi(Si);
                Premi(uc, "cmdEliminaProfilo");
                await messaggi;
                Assert.Equal("Studio Rossi", Trova<TextBox>(uc, "txtNomeProfilo").Text);
            }, "Amministrazioni Bianchi");

            // Only Rossi is left in the saved list.
            Assert.Equal(new[] { "Studio Rossi" }, CLiteDB.CaricaConfigurazioneDaDB().lstProfili.Select(p => p.nome));
        }

        [Fact]
        public void PortaleNonRaggiungibile_CredenzialiNonVerificateSoggettiNonEstratti()
        {
            // One active subject, so the extraction has something to process.
            _rossi.listaCondominiAmministrati.Add(new CSoggettoFiscale("Condominio Aurora", "80012340011") { attivo = true });
            ConProfili(async (finestra, uc) =>
            {
                // The browser is prepared before the credential check and the extraction use it.
                await finestra.InizializzaWebBrowser();
                Scheda(uc, "tabAutenticazione");
                var messaggi = Rispondi(Ok);
                Premi(uc, "cmdVerificaCredenziali");
                // The message names the profile's utente value from Profilo.
                Assert.Matches("^Verifica credenziali: Utente RSSMRA80A01H501U non autenticato", (await messaggi).Single());

                Scheda(uc, "tabSoggettiFiscali");
                // The first window is the confirmation, answered Yes. The last is the error,
                // closed with Ok.
                messaggi = Rispondi(Si, Ok);
                Premi(uc, "cmdEstraiCondomini");
                Assert.StartsWith("Attenzione: Si è verificato un errore durante l'estrazione", (await messaggi).Last());
            });
        }

        [Fact]
        public void Crm_SoggettiInviatiDaUnProfiloImportatiNellAltro()
        {
            // The two subjects differ in town, one being Roma, the other Milano.
            _rossi.listaCondominiAmministrati.Add(new CSoggettoFiscale("Condominio Aurora", "80012340011") { attivo = true, comune = "Roma" });
            _rossi.listaCondominiAmministrati.Add(new CSoggettoFiscale("Condominio Borea", "80012340022") { attivo = true, comune = "Milano" });
            _bianchi.listaCondominiAmministrati.Add(new CSoggettoFiscale("Condominio Sole", "80012340033") { attivo = true });
            // Both profiles get a licence manager built from their own code and password, which
            // the two profiles share.
            foreach (var p in new[] { _rossi, _bianchi }) p.gestoreLicenza = new CGestoreLicenze(p.codice_licenza, p.password_licenza, true);
            ConProfili(async (finestra, uc) =>
            {
                Scheda(uc, "tabSoggettiFiscali");
                // The send from Rossi ends with one Mostra preventivi prompt, answered No.
                var messaggi = Rispondi(No);
                Premi(uc, "cmdInviaCrm");
                Assert.StartsWith("Mostra preventivi", (await messaggi).Single());
                // l'invio riuscito ha esito ok (il soggetto così inviato è già dell'altro profilo: non è tra i nuovi importati)
                await FineElaborazione();
                messaggi = Rispondi(No);
                // Bianchi's send is called directly rather than through a button, so its result
                // can be checked.
                Assert.True((await finestra.InviaSoggettiACrm(_bianchi)).IsOk);
                Assert.StartsWith("Mostra preventivi", (await messaggi).Single());

                // Moving to Bianchi's row makes the import below run for that profile.
                Trova<RadGridView>(uc, "grdProfili").Rows[1].IsCurrent = true;
                messaggi = Rispondi(Ok);
                Premi(uc, "cmdImportaDaCRM");
                // The two new subjects are Rossi's. Bianchi's own subject is not counted as new.
                Assert.Contains("Sono stati trovati 2 nuovi soggetti", (await messaggi).Single());
                await FineElaborazione();

                // the CRM out of reach: the import says so and is not OK
                AppCaronte.Session.GestoreComunicazioni.urlBaseCrmTMaxLab = "http://localhost:1";
                // Port 1 on localhost is not expected to answer, so the call to the CRM fails.
                messaggi = Rispondi(Ok);
                // Called directly, so the not-OK result can be asserted alongside the warning.
                Assert.False((await uc.CaricaListaSoggettiDaCrm()).IsOk);
                Assert.Equal("Attenzione: Impossibile ottenere dal Crm la lista dei soggetti fiscali.", (await messaggi).Single());
            });

            // Bianchi keeps its own subject first, followed by the two imported ones in the order
            // Rossi held them.
            Assert.Equal(new[] { "80012340033", "80012340011", "80012340022" }, Salvato("Amministrazioni Bianchi").listaCondominiAmministrati.Select(s => s.cf_piva));
        }

        /// <summary>
        /// On start-up the subjects the licence load brought from the CRM are listed, without being marked as new for the CRM.
        /// </summary>
        [Fact]
        public void Avvio_ElencoDeiSoggettiPortatiDalCrm()
        {
            // Rossi already holds Borea, so only Aurora can turn up as new.
            _rossi.listaCondominiAmministrati.Add(new CSoggettoFiscale("Condominio Borea", "80012340022") { attivo = true });
            Directory.CreateDirectory(Path.Combine(_crm.CartellaDati, "condomini"));
            // The file is named after the shared licence code in the fixture's condomini folder
            // and lists one subject, Aurora.
            System.IO.File.WriteAllText(Path.Combine(_crm.CartellaDati, "condomini", _rossi.codice_licenza + ".json"), "[{\"idcondominio\":1,\"cf\":\"80012340011\",\"nome\":\"Condominio Aurora\",\"attivo\":1}]");
            SupportoUi.Esegui(async () =>
            {
                using (var finestra = new FrmIniziale())
                {
                    // come Program.Main: le inizializzazioni, i dati delle licenze, poi la finestra
                    Assert.True(await finestra.Inizializzazioni());
                    // Set after Inizializzazioni, so the fixture's address is the one in force for
                    // the licence load, whatever the initialisation put there.
                    AppCaronte.Session.GestoreComunicazioni.urlBaseCrmTMaxLab = _crm.Url;
                    // The result is kept on the window, which acts on it when shown.
                    finestra.esitoCaricaDatiLicenza = await finestra.CaricaDatiLicenza();
                    // Started before Show, because showing the window leads to the message.
                    var messaggi = Rispondi(Ok);
                    finestra.Show();
                    // Two new subjects: Aurora, once for each profile under the shared licence
                    // code.
                    Assert.Contains("Sono stati trovati 2 nuovi soggetti", (await messaggi).Single());
                    var lista = finestra.RenderingZone.Controls.OfType<UcListaSoggettiFiscali>().Single();
                    var elencati = Trova<RadListView>(lista, "listViewSoggetti").Items.Select(i => (CSoggettoFiscale)i.DataBoundItem).ToList();
                    // Each profile lists Aurora; Borea is absent because Rossi already had it.
                    Assert.Equal(new[] { "Studio Rossi 80012340011", "Amministrazioni Bianchi 80012340011" }, elencati.Select(s => s.nomeProfilo + " " + s.cf_piva));
                    Assert.DoesNotContain(elencati, s => s.nuovo_soggetto);
                    // Closing the list is what starts the save the loop below waits for.
                    Premi(lista, "cmdAnnulla");
                    // chiuso l'elenco, l'avvio salva la configurazione: il seguito del clic passa dal ciclo dei messaggi
                    // (il profilo è già nel file dal caricamento delle licenze), e la cartella si cancella dopo
                    await Task.Delay(200);
                    for (int i = 0; i < 100 && Salvato("Studio Rossi") == null; i++) await Task.Delay(100);
                }
            }, 120);
        }

        /// <summary>
        /// The subjects tab: its list fits the page as the window grows, and a subject added or changed there is saved with the profile.
        /// </summary>
        [Fact]
        public void SchedaSoggetti_NuovoEModificatoSalvatiColProfilo()
        {
            _rossi.listaCondominiAmministrati.Add(new CSoggettoFiscale("Condominio Vecchio Nome", "80012340011") { attivo = true });
            ConProfili(async (finestra, uc) =>
            {
                Scheda(uc, "tabSoggettiFiscali");
                var griglia = Trova<Control>(uc, "ucGridSoggettiFiscali");
                // The gaps between the grid's right and bottom edges and its parent's client area.
                // Both are non-negative when the grid fits inside the page.
                Func<Size> margini = () => griglia.Parent.ClientSize - new Size(griglia.Right, griglia.Bottom);
                var prima = margini();
                Assert.True(prima.Width >= 0 && prima.Height >= 0, prima.ToString());
                // Enlarging the window by 200 by 100 and finding the same gaps shows the grid
                // grows with the page.
                finestra.Size += new Size(200, 100);
                Application.DoEvents();
                Assert.Equal(prima, margini());

                // un soggetto nuovo coi campi obbligatori, poi lo stesso riaperto col doppio clic e rinominato
                Premi(uc, "cmdNuovo");
                // The pauses let the subject form be created and laid out before it is searched
                // for.
                await Task.Delay(200);
                // Only one visible subject form is expected at a time.
                var scheda = finestra.RenderingZone.Controls.OfType<UcSoggettoFiscale>().Single(c => c.Visible);
                // The required fields of the new subject; cmbComune takes the town name.
                foreach (var (campo, testo) in new[] { ("txtNome", "Condominio Aurora"), ("txtCF", "12345678903"), ("txtCFRappr", "RSSMRA80A01H501U"), ("txtIndirizzo", "Via Roma"),
                    ("txtCivico", "1"), ("cmbComune", "Roma"), ("txtCAP", "00100"), ("txtProvincia", "RM"), ("txtNazione", "IT") }) SupportoUi.Scrivi(scheda, campo, testo);
                Premi(scheda, "cmdSalva");
                await Task.Delay(200);
                var elenco = Trova<RadListView>(uc, "listViewSoggetti");
                // The new subject is picked by its code, since the list also holds the old one.
                elenco.CurrentItem = elenco.Items.Single(i => ((CSoggettoFiscale)i.DataBoundItem).cf_piva == "12345678903");
                // Calls the protected OnItemActivate through reflection, raising the activation
                // that a double click would, which reopens the subject.
                typeof(ListView).GetMethod("OnItemActivate", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(elenco, new object[] { EventArgs.Empty });
                await Task.Delay(200);
                scheda = finestra.RenderingZone.Controls.OfType<UcSoggettoFiscale>().Single(c => c.Visible);
                SupportoUi.Scrivi(scheda, "txtNome", "Condominio Nuovo Nome");
                Premi(scheda, "cmdSalva");
                await Task.Delay(200);
            }, "Studio Rossi");

            // The old subject is unchanged and follows in the saved list by the new one, carrying
            // the changed name.
            Assert.Equal(new[] { "Condominio Vecchio Nome 80012340011", "Condominio Nuovo Nome 12345678903" }, Salvato("Studio Rossi").listaCondominiAmministrati.Select(s => s.nome + " " + s.cf_piva));
        }

        [Fact]
        public void Csv_ModelloImportatoConLeRegoleDelleColonneEsportatoPerGeco()
        {
            // Both files sit in the temporary folder, so Dispose removes them.
            string modello = Path.Combine(_cartella, "modello.csv"), esportato = Path.Combine(_cartella, "geco.csv");
            _rossi.listaCondominiAmministrati.Add(new CSoggettoFiscale("Condominio Vecchio Nome", "80012340011") { attivo = true });
            List<string> errori = null;
            ConProfili(async (finestra, uc) =>
            {
                Scheda(uc, "tabSoggettiFiscali");
                // Yes, then the file dialog, where the template path is typed.
                var messaggi = Rispondi(Si, File(modello));
                // aprire il modello col suo programma qui (Mono) può non riuscire: conta il file scritto
                Record.Exception(() => Premi(uc, "cmdModelloImportCSV"));
                await messaggi;
                // The rows go after what the template already holds and are numbered from 1 in the
                // messages. Row 3 has no code, row 4 no representative code, row 5 a 7-digit code,
                // and the last two have one field too many or stop after four fields.
                System.IO.File.AppendAllLines(modello, new[]
                {
                    "Condominio Aurora;80012340011;;RSSMRA80A01H501U;;Via Roma;1;00100;Roma;;RM;IT",
                    "Condominio Borea;;12345678903;RSSMRA80A01H501U;;Via Milano;2;20100;Milano;;MI;IT",
                    "Senza codici;;;RSSMRA80A01H501U;;Via Napoli;3;80100;Napoli;;NA;IT",
                    "Senza rappresentante;80012340044;;;;Via Bari;4;70100;Bari;;BA;IT",
                    "Codice corto;1234567;;RSSMRA80A01H501U;;Via Torino;5;10100;Torino;;TO;IT",
                    // un campo in più (il separatore finale) e campi in meno dell'intestazione
                    "Campo in piu;80012340055;;RSSMRA80A01H501U;;Via Roma;9;00100;Roma;;RM;IT;",
                    "Campi in meno;80012340066;;RSSMRA80A01H501U"
                });
                // The file choice, then three messages closed with Ok. Entry 2 holds the row
                // errors and entry 3 the summary.
                messaggi = Rispondi(File(modello), Ok, Ok, Ok);
                Premi(uc, "cmdImportCsv");
                // Kept for the assertions made after the window is closed.
                errori = await messaggi;

                messaggi = Rispondi(File(esportato), Ok);
                Premi(uc, "cmdExportPerGeco");
                Assert.StartsWith("Esportazione dati", (await messaggi).Last());
            });

            // Row 3 has neither a VAT number nor a fiscal code.
            Assert.Contains("Riga:3 - La partita iva o il codice fiscale", errori[2]);
            Assert.Contains("Riga:4 - Il codice fiscale del legale rappresentante", errori[2]);
            // Five of the seven rows are imported; rows 3 and 4 are refused.
            Assert.Contains("importati: 5", errori[3]);
            var soggetti = Salvato("Studio Rossi").listaCondominiAmministrati;
            // Aurora replaces the existing subject with the same code, so five subjects remain,
            // not six. The 7-digit code 1234567 is padded with leading zeros to 00001234567. The
            // rows with an extra or a missing field are still imported.
            Assert.Equal(new[] { "80012340011", "12345678903", "00001234567", "80012340055", "80012340066" }, soggetti.Select(s => s.cf_piva));
            // The cadastral code H501 is filled in although the row gives only the town name.
            Assert.Equal(new[] { "Condominio Aurora", "H501" }, new[] { soggetti[0].nome, soggetti[0].codice_catastale_comune });
            var righe = System.IO.File.ReadAllLines(esportato);
            // One header line plus the five subjects.
            Assert.Equal(6, righe.Length);
            Assert.StartsWith("codice;amministratore;", righe[0]);
            Assert.Contains(";Condominio Borea;12345678903;Via Milano;2;20100;Milano;MI;", righe[2]);
        }

        [Fact]
        public void Pec_MessaggioDiProvaArrivaAlServerSmtp()
        {
            string cartellaPec = Path.Combine(_crm.CartellaDati, "pec");
            // The fixture and its pec folder are shared, so files left by earlier tests are
            // counted first.
            int inviati = Directory.Exists(cartellaPec) ? Directory.GetFiles(cartellaPec).Length : 0;
            ConProfili(async (finestra, uc) =>
            {
                Scheda(uc, "tabEmailSettings");
                SupportoUi.Scrivi(uc, "txtSmtpServer", "127.0.0.1");
                SupportoUi.Scrivi(uc, "txtSmtpPort", _crm.PortaSmtp.ToString());
                SupportoUi.Scrivi(uc, "txtUserSmtp", "pec@rossi.it");
                SupportoUi.Scrivi(uc, "txtEmailMittentePec", "pec@rossi.it");
                SupportoUi.Scrivi(uc, "txtIndirizzoRispostaPec", "pec@rossi.it");
                // senza password non parte
                Premi(uc, "cmdInviaMessaggioProva");
                SupportoUi.Scrivi(uc, "txtPasswordSmtp", "segreta");
                var messaggi = Rispondi(Ok);
                Premi(uc, "cmdInviaMessaggioProva");
                // A single window, whose title and text together confirm the send.
                Assert.Equal("Invio email di prova: Email di prova inviata con successo.", (await messaggi).Single());
            });

            // Exactly one file beyond the earlier count, taken in name order.
            var nuovo = Directory.GetFiles(cartellaPec).OrderBy(f => f).Skip(inviati).Single();
            Assert.Contains("Subject: Test invio email da Caronte", System.IO.File.ReadAllText(nuovo));
        }

        [Fact]
        public void Licenza_AttivazioneRifiutataDatiCopiatiNellAnagrafica()
        {
            ConProfili(async (finestra, uc) =>
            {
                Scheda(uc, "tabLicenza");
                var messaggi = Rispondi(Ok);
                Premi(uc, "cmdAttivaLicenza");
                // The licence server refuses every activation, so a warning is the expected
                // result.
                Assert.StartsWith("Attenzione: La licenza non è valida o è scaduta", (await messaggi).Single());

                // Typed first, so its copy into the administrator field can be seen.
                SupportoUi.Scrivi(uc, "txtRagioneSociale", "Studio Rossi Srl");
                messaggi = Rispondi(Si);
                Premi(uc, "cmdCopiaDaDatiLicenza");
                await messaggi;
                // After the Yes, the business name typed on the licence page appears in the
                // administrator's business name.
                Assert.Equal("Studio Rossi Srl", Trova<TextBox>(uc, "txtRagioneSocialeAmm").Text);
            });
        }
        /// <summary>
        /// Reads a private instance field by name. If the field is missing, GetField returns null
        /// and the call throws.
        /// </summary>
        private static T Campo<T>(object pOggetto, string pNome) => (T)pOggetto.GetType().GetField(pNome, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(pOggetto);

        /// <summary>
        /// On the UI thread: the profile wizard over the main window, then pCorpo with the wizard and a
        /// function pressing one of its buttons by text.
        /// </summary>
        private static void ConWizard(Func<FrmWizardProfilo, Action<string>, Task> pCorpo)
        {
            SupportoUi.Esegui(async () =>
            {
                // The wizard is built over the main window, and both are disposed at the end of
                // the body.
                using (var finestra = new FrmIniziale())
                using (var wizard = new FrmWizardProfilo(finestra))
                {
                    finestra.GestoreUserControl = new CGestoreUserControl(finestra);
                    finestra.Show();
                    wizard.Show();
                    // The buttons are collected once from the wizard's control tree. premi clicks
                    // the single one whose text matches exactly, so each button label must be
                    // unique.
                    var bottoni = CComuniStatiche.getControlliRicorsiva<Button>(Campo<RadWizard>(wizard, "wizProfilo").Controls);
                    await pCorpo(wizard, testo => bottoni.Single(b => b.Text == testo).PerformClick());
                }
            });
        }

        /// <summary>
        /// The page the wizard currently shows, used to check where Avanti and Indietro led.
        /// </summary>
        private static WizardPage Pagina(FrmWizardProfilo pWizard) => Campo<RadWizard>(pWizard, "wizProfilo").SelectedPage;

        [Fact]
        public void Wizard_AvantiEIndietroFinoAllaLicenzaRifiutata()
        {
            ConWizard(async (wizard, premi) =>
            {
                premi("Avanti >");
                // From the welcome page, Avanti leads to the question about owning licence codes.
                Assert.Same(Campo<WizardPage>(wizard, "wizardPageDomandaPossiediCodici"), Pagina(wizard));
                premi("< Indietro");
                Assert.Same(Campo<WizardPage>(wizard, "wizardPageWelcomePage"), Pagina(wizard));
                premi("Avanti >");
                // senza codici resta sulla domanda (qui senza aprire la pagina di registrazione)
                Campo<RadRadioButton>(wizard, "rdbNonPossiedo").CheckState = CheckState.Checked;
                var messaggi = Rispondi(No);
                premi("Avanti >");
                Assert.StartsWith("Registrazione", (await messaggi).Single());
                Assert.Same(Campo<WizardPage>(wizard, "wizardPageDomandaPossiediCodici"), Pagina(wizard));
                Campo<RadRadioButton>(wizard, "rdbPossiedoCodici").CheckState = CheckState.Checked;
                premi("Avanti >");
                var licenza = Campo<WizardPage>(wizard, "wizardPageInserimentoCodiciLicenza");
                Assert.Same(licenza, Pagina(wizard));

                // With empty licence fields, Avanti stays on the licence page.
                premi("Avanti >");
                Assert.Same(licenza, Pagina(wizard));
                SupportoUi.Scrivi(wizard, "txtCodiceLicenza", "W0001");
                SupportoUi.Scrivi(wizard, "txtPasswordLicenza", "pwd");
                // Each press toggles the mask on the licence code: the null character shows the
                // text, an asterisk hides it.
                Premi(wizard, "cmdVediCodice");
                Assert.Equal('\0', Trova<TextBox>(wizard, "txtCodiceLicenza").PasswordChar);
                Premi(wizard, "cmdVediCodice");
                Assert.Equal('*', Trova<TextBox>(wizard, "txtCodiceLicenza").PasswordChar);

                messaggi = Rispondi(Ok);
                premi("Avanti >");
                // The licence server refuses the codes, so the wizard warns and stays on the
                // licence page.
                Assert.StartsWith("Attenzione: La licenza non è valida o è scaduta", (await messaggi).Single());
                await FineElaborazione();
                Assert.Same(licenza, Pagina(wizard));
                premi("Annulla");
                // Annulla ends the wizard with Cancel as its result.
                Assert.Equal(DialogResult.Cancel, wizard.Risultato);
            });
        }

        /// <summary>
        /// The pages behind the licence check, from the point the refused check never lets the user reach.
        /// </summary>
        [Fact]
        public void Wizard_DopoLaLicenza_TipoCredenzialiENomeDelProfilo()
        {
            ConWizard(async (wizard, premi) =>
            {
                // Sets the profile the accepted licence check would have filled in, since the test
                // server refuses every check.
                wizard.profilo = new CConfigurazioneProfiloCaronte { nome = "Studio Verdi", codice_licenza = "W0002", password_licenza = "pwd" };
                // Jumps straight to the profile type page, past the licence check.
                Campo<RadWizard>(wizard, "wizProfilo").SelectedPage = Campo<WizardPage>(wizard, "wizardPageSceltaTipoProfilo");
                // Index 1 of the type list gives the caf type, as asserted after Avanti.
                Trova<ComboBox>(wizard, "cmbTipoProfilo").SelectedIndex = 1;
                premi("Avanti >");
                Assert.Equal(TipologiaUtenza_Enum.caf, wizard.profilo.tipologiaUtenzaEnum);
                Campo<RadRadioButton>(wizard, "rdbSiCredenzialiAde").CheckState = CheckState.Checked;
                premi("Avanti >");
                var credenziali = Campo<WizardPage>(wizard, "wizardPageCredenzialiADE");
                Assert.Same(credenziali, Pagina(wizard));

                // With SPID checked and no login entered, Avanti stays on the credentials page.
                Trova<CheckBox>(wizard, "chkUsaSPID").Checked = true;
                premi("Avanti >");
                Assert.Same(credenziali, Pagina(wizard));
                SupportoUi.Scrivi(wizard, "txtLogin", "RSSMRA80A01H501U");
                SupportoUi.Scrivi(wizard, "txtCodiceFiscale", "RSSMRA80A01H501U");
                // il suggerimento del codice segreto per i CAF: "No" prosegue
                var messaggi = Rispondi(No);
                premi("Avanti >");
                // The tip about the secret code is shown for the caf type; its No answer moves on.
                Assert.StartsWith("Suggerimento", (await messaggi).Single());
                var fine = Campo<WizardPage>(wizard, "wizardCompletionPage");
                Assert.Same(fine, Pagina(wizard));
                // The completion page proposes the preset profile's name.
                Assert.Equal("Studio Verdi", Trova<TextBox>(wizard, "txtNomeProfilo").Text);
                // Back from the completion page returns to the licence page, skipping the type and
                // credentials pages. The test then jumps back.
                premi("< Indietro");
                Assert.Same(Campo<WizardPage>(wizard, "wizardPageInserimentoCodiciLicenza"), Pagina(wizard));
                Campo<RadWizard>(wizard, "wizProfilo").SelectedPage = fine;

                // An empty name and the other profile's name in lower case are both refused with a
                // warning.
                foreach (var nome in new[] { "", "amministrazioni bianchi" })
                {
                    SupportoUi.Scrivi(wizard, "txtNomeProfilo", nome);
                    messaggi = Rispondi(Ok);
                    premi("Fine");
                    Assert.StartsWith("Attenzione", (await messaggi).Single());
                }
                SupportoUi.Scrivi(wizard, "txtNomeProfilo", "Studio Verdi");
                messaggi = Rispondi(Ok);
                premi("Fine");
                // A valid name confirms the profile and closes the wizard with OK once the job
                // ends.
                Assert.StartsWith("Configurazione profilo", (await messaggi).Single());
                await FineElaborazione();
                Assert.Equal(DialogResult.OK, wizard.Risultato);
            });

            var salvato = Salvato("Studio Verdi");
            // usa_SPID comes from the checkbox, and the utente value from the login field.
            Assert.Equal(new object[] { TipologiaUtenza_Enum.caf, true, true, "RSSMRA80A01H501U", "W0002" },
                new object[] { salvato.tipologiaUtenzaEnum, salvato.usa_SPID, salvato.utente_registrato, salvato.utente, salvato.codice_licenza });
        }

        /// <summary>
        /// The cases are a VAT number differing from the valid one in its last digit, an empty
        /// representative code, an empty civic number and a malformed IBAN. Null means no edit at
        /// all.
        /// </summary>
        [Theory]
        [InlineData("txtCF", "12345678900")]
        [InlineData("txtCFRappr", "")]
        [InlineData("txtCivico", "")]
        [InlineData("txtIBAN", "IT00X")]
        [InlineData("txtNome", null)]
        public void SoggettoFiscale_DatoObbligatorioMancanteONonValidoRifiutato(string pCampo, string pValore)
        {
            // A fixed timestamp, to show whether the save touched the last-modified date.
            var modificato = new DateTime(2020, 1, 2);
            var soggetto = new CSoggettoFiscale("Condominio Borea", "12345678903")
            {
                codice_fiscale_rappresentante = "RSSMRA80A01H501U", indirizzo = "Via Milano", civico = "2", codice_catastale_comune = "H501",
                comune = "Roma", cap = "00100", provincia = "RM", nazione = "IT", attivo = true, dataora_ultima_modifica = modificato
            };
            SupportoUi.Esegui(async () =>
            {
                using (var finestra = new FrmIniziale())
                {
                    finestra.GestoreUserControl = new CGestoreUserControl(finestra);
                    finestra.Show();
                    var uc = new UcSoggettoFiscale(finestra, OperazioniDisponibiliEnum.nonDefinito, finestra);
                    // The task completes with true once the subject is saved; it stays pending
                    // while the data are refused.
                    var attesa = uc.MostraForm(soggetto, _rossi, true, true);
                    Application.DoEvents();
                    var salva = Trova<Button>(uc, "cmdSalva");
                    // The valid value, written back after the refused save so the final save can
                    // succeed.
                    string valido = Trova<Control>(uc, pCampo).Text;
                    // senza valore: salvato senza modifiche, la data dell'ultima modifica resta
                    if (pValore != null)
                    {
                        SupportoUi.Scrivi(uc, pCampo, pValore);
                        salva.PerformClick();
                        // A refused save leaves the form open and the task pending.
                        Assert.False(attesa.IsCompleted);
                        SupportoUi.Scrivi(uc, pCampo, valido);
                    }
                    salva.PerformClick();
                    Assert.True(await attesa);
                }
            });
            // The date stays only when nothing was typed. A field changed and then restored to the
            // same value still updates it.
            Assert.Equal(pValore == null, soggetto.dataora_ultima_modifica == modificato);
        }
    }
}
