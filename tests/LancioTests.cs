/*
 * Drives the launch flow shared by every scraping operation inside a live main window, with one
 * xUnit test per step. Each test runs its body through ConFinestra, which initialises the window,
 * lays a news page under it, points the CRM base URL at the fixture and attaches a browser window.
 * A step is reached either through a real button or by building an operation with Operazione and
 * invoking its non-public step method through Passo. The test then waits, polling every 50 ms, for
 * the screens (Schermata) and modal dialogs (Rispondi) that the step opens. Session theme,
 * settings, message manager, the browser wait flag and XDG_CONFIG_HOME are process-wide, so the
 * constructor replaces them and Dispose restores them.
 */
using GecoWebScraping;
using GecoWebScraping.Classi;
using GecoWebScraping.Classi.Dati;
using NPOI.XSSF.UserModel;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using Telerik.WinControls.Enumerations;
using Telerik.WinControls.UI;
using TestScrapingLauncher.Classi;
using TestScrapingLauncher.Forms;
using TestScrapingLauncher.Forms.Controlli;
using Xunit;

namespace TestScrapingLauncher.Tests
{
    /// <summary>
    /// The launch flow every operation shares, in the real main window: the profile choice from the
    /// operation button (its licence step refuses), then, behind it, each step as Esegui calls it.
    /// </summary>
    [Collection("CrmServer")]
    public class LancioTests : IDisposable
    {
        /// <summary>
        /// Binding flags for the non-public instance properties, fields and methods that the tests
        /// read, write and call by reflection.
        /// </summary>
        private const BindingFlags NP = BindingFlags.NonPublic | BindingFlags.Instance;
        /// <summary>
        /// Server fixture shared by the "CrmServer" collection. Its Url serves both the DURC
        /// endpoint in the settings and the CRM base URL set in ConFinestra. xUnit does not run
        /// tests of one collection in parallel, which these tests need because they change static
        /// session state.
        /// </summary>
        private readonly CrmServerFixture _crm;
        /// <summary>
        /// xUnit makes a new instance for each test, so each test gets its own folder. It is the
        /// config home, the F24 and CU destination and the Excel export target.
        /// </summary>
        private readonly string _cartella = Path.Combine(Path.GetTempPath(), "lancio_" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Captured before the constructor overwrites the variable. When the variable was unset
        /// this is null, and setting it back to null removes it again.
        /// </summary>
        private readonly string _xdgPrecedente = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
        // i lanci impostano dai settings anche l'attesa del browser
        private readonly (CTema, CConfigurazione, CComunicazioni, bool) _sessione = (AppCaronte.Session.tema, AppCaronte.Session.settings, AppCaronte.Session.GestoreComunicazioni, CIstanzaScraping.usaAttesaDOMInveceDiCompleted);

        /// <summary>
        /// Points XDG_CONFIG_HOME at the test folder and installs a fresh theme and settings. The
        /// DURC API URL targets the fixture's /durc path, which the invoice-list test depends on.
        /// </summary>
        public LancioTests(CrmServerFixture pCrm)
        {
            _crm = pCrm;
            // The folder must exist before it becomes the config home.
            Directory.CreateDirectory(_cartella);
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", _cartella);
            AppCaronte.Session.tema = new CTema { nome = "Prova" };
            AppCaronte.Session.settings = new CConfigurazione { url_api_durc = pCrm.Url + "/durc" };
        }

        /// <summary>
        /// Restores the four static values in one tuple assignment, then the environment variable,
        /// then removes the folder.
        /// </summary>
        public void Dispose()
        {
            (AppCaronte.Session.tema, AppCaronte.Session.settings, AppCaronte.Session.GestoreComunicazioni, CIstanzaScraping.usaAttesaDOMInveceDiCompleted) = _sessione;
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", _xdgPrecedente);
            // Recursive, because the tests write nested content such as the per-profile CU
            // subfolder and the exported workbook.
            Directory.Delete(_cartella, true);
        }

        /// <summary>
        /// The main window with its operation buttons (without its start's news page and licence refresh).
        /// </summary>
        private void ConFinestra(Func<FrmIniziale, Task> pCorpo) => SupportoUi.Esegui(async () =>
        {
            // The using disposes the window even when the body throws.
            using (var frm = new FrmIniziale())
            {
                frm.Show();
                // The test stops here if the window's initialisation reports failure.
                Assert.True(await frm.Inizializzazioni());
                // la pagina delle notizie, come all'avvio, sotto le schermate del lancio
                _ = new UcNotizie(frm, OperazioniDisponibiliEnum.nonDefinito, frm) { NascondiChiudi = true }.MostraForm("", null, OperazioniDisponibiliEnum.nonDefinito, false);
                // Set after initialisation, on whatever message manager the session holds at that
                // point. Dispose later puts the saved manager back.
                AppCaronte.Session.GestoreComunicazioni.urlBaseCrmTMaxLab = _crm.Url;
                // The browser window is created by hand and released in the finally whether the
                // body passes or throws.
                frm.FinestraBrowser = new FrmEdge("prova");
                try { await pCorpo(frm); }
                finally { frm.FinestraBrowser.Dispose(); }
            }
        }, 120);

        /// <summary>
        /// Searches nested controls by name. First throws when no control has that name, and the
        /// cast throws when the control found is of another type.
        /// </summary>
        private static T Trova<T>(Control pContenitore, string pNome) where T : Control => (T)pContenitore.Controls.Find(pNome, true).First();

        // Premuto dopo, dal ciclo dei messaggi: un pulsante che apre una finestra modale non blocca chi lo preme
        private static void Premi(Control pPulsante) => pPulsante.BeginInvoke((Action)(() => ((IButtonControl)pPulsante).PerformClick()));

        /// <summary>
        /// Checks up to 200 times, 50 ms apart (about 10 s), for the last visible control of type T
        /// in the rendering zone. Taking the last one makes the newest screen of a type win while
        /// an earlier one is still present, as with the second profile choice. Each await frees the
        /// UI thread so the screen can appear in the meantime.
        /// </summary>
        private static async Task<T> Schermata<T>(FrmIniziale pFrm) where T : Control
        {
            for (int i = 0; i < 200; i++)
            {
                T schermata = pFrm.RenderingZone.Controls.OfType<T>().LastOrDefault(x => x.Visible);
                if (schermata != null) return schermata;
                await Task.Delay(50);
            }
            // The type name in the message tells which screen never appeared.
            throw new TimeoutException(typeof(T).Name);
        }

        /// <summary>
        /// Waits for each modal window in turn (by its title) and acts on it.
        /// </summary>
        private static async Task Rispondi(params (string titolo, Action<Form> azione)[] pPassi)
        {
            // Steps run strictly in order: each one waits for its own window before the next is
            // looked for. A step list therefore describes the sequence of dialogs that one click
            // produces.
            foreach (var (titolo, azione) in pPassi)
            {
                Form finestra = null;
                // Up to 300 checks, 50 ms apart (about 15 s). The delay comes first so the click
                // that opens the window runs before the first look.
                for (int i = 0; i < 300 && finestra == null; i++)
                {
                    await Task.Delay(50);
                    // Only modal forms with exactly this title count, and the most recently opened
                    // one is taken.
                    finestra = Application.OpenForms.Cast<Form>().LastOrDefault(x => x.Modal && x.Text == titolo);
                }
                // If no window was found after all checks, this throws with the title as its
                // message. Callers start Rispondi before the triggering click and await it
                // afterwards.
                azione(finestra ?? throw new TimeoutException(titolo));
            }
        }

        /// <summary>
        /// The operation as the button makes it, with the profiles the profile choice leaves (behind its licence step).
        /// </summary>
        private static CLancioOperazioneBase Operazione(FrmIniziale pFrm, OperazioniDisponibiliEnum pTipo, params CConfigurazioneProfiloCaronte[] pProfili)
        {
            // Builds the operation through the factory with the test settings and window, passing
            // null as the third argument.
            var operazione = CLancioOperazioneBase.IstanziaOperazione("Prova", pTipo, null, AppCaronte.Session.settings, pFrm);
            // Loads the operation's default launch parameters before any step reads them.
            operazione.IstanziaEPrelevaParametriDefault();
            // Seeds the private general outcome with Successo, the state a passed licence step
            // leaves. Steps that stop the launch write their reason into it.
            typeof(CLancioOperazioneBase).GetProperty("esitoGenerale", NP).SetValue(operazione, new CEsitoOperazione(EsitoOperazioneEnum.Successo, TipoErroreEnum.NonDefinito, "Prova"));
            // The profiles are written straight into the private list, bypassing SceltaProfili and
            // its licence checks.
            typeof(CLancioOperazioneBase).GetField("profiliDaElaborare", NP).SetValue(operazione, pProfili.ToList());
            return operazione;
        }

        /// <summary>
        /// Calls a non-public instance method by name on the runtime type and casts its result to
        /// Task&lt;T&gt;. An overloaded name makes GetMethod throw, and a missing name leaves null,
        /// which then throws on Invoke.
        /// </summary>
        private static Task<T> Passo<T>(object pOperazione, string pMetodo, params object[] pArgomenti) => (Task<T>)pOperazione.GetType().GetMethod(pMetodo, NP).Invoke(pOperazione, pArgomenti);

        private static CConfigurazioneProfiloCaronte Profilo(string pNome, params string[] pCf)
        {
            // Starts from the test helper's profile with the given name.
            var profilo = LancioOperazioneDiProva.Profilo(pNome);
            // "L" plus eight hex digits from a new Guid, so profiles built in the same test never
            // share a licence code. The DURC test also sends this code as cod_cliente.
            profilo.codice_licenza = "L" + Guid.NewGuid().ToString("N").Substring(0, 8);
            profilo.password_licenza = "pwd";
            // Each code given becomes an active subject of the profile; with no codes nothing is
            // added. The Select sets attivo while AddRange enumerates it.
            profilo.listaCondominiAmministrati.AddRange(LancioOperazioneDiProva.Soggetti(profilo, pCf).Select(s => { s.attivo = true; return s; }));
            return profilo;
        }

        /// <summary>
        /// Two profiles reach the invoice-download button's profile choice: one with a licence
        /// manager and one without. The licence step marks the first as lacking the service and the
        /// second as having no valid licence, and neither can be checked. The purchase path opens
        /// for the licensed profile and its cancel activates nothing. Cancelling the choice ends
        /// the launch before the subject list and before the last parameters are saved.
        /// </summary>
        [Fact]
        public void SceltaProfili_DalBottone_ProfiliSenzaLicenzaNonSceglibili_AnnullaFermaIlLancio()
        {
            var studio = Profilo("Studio Rossi");
            // Only this profile gets a licence manager, built from its own code and password.
            studio.gestoreLicenza = new CGestoreLicenze(studio.codice_licenza, studio.password_licenza, true);
            var senzaGestore = Profilo("Studio Bianchi");
            // Added to the session profile list so the button's profile choice works on them.
            AppCaronte.Session.settings.lstProfili.AddRange(new[] { studio, senzaGestore });
            ConFinestra(async frm =>
            {
                Trova<RadButton>(frm, "cmdScaricoFatture").PerformClick();
                var scelta = await Schermata<UcSceltaProfili>(frm);
                // Notes and the disabled flag are what the licence step wrote on each profile
                // before the screen appeared.
                Assert.Equal(("Servizi Non attivi: ADEFATT", false), (studio.note, studio.abilitato));
                Assert.Equal(("Profilo Utente senza licenza valida.", false), (senzaGestore.note, senzaGestore.abilitato));
                var lista = Trova<RadListView>(scelta, "lstProfili");
                // Forcing every item on while none ends up checked shows that the list refuses
                // checks on disabled profiles.
                lista.Items.ForEach(x => x.CheckState = ToggleState.On);
                Assert.Empty(lista.CheckedItems);

                // "Attiva servizi…": per l'acquisto basta un profilo con codice e password, poi la licenza dell'operazione resta
                Trova<RadButton>(scelta, "cmdAttivaServizi").PerformClick();
                // A second profile choice opens on top of the first one. Schermata returns the
                // newest, and NotSame proves it is a new screen.
                var perAcquisto = await Schermata<UcSceltaProfili>(frm);
                Assert.NotSame(scelta, perAcquisto);
                Trova<RadListView>(perAcquisto, "lstProfili").Items.ForEach(x => x.CheckState = ToggleState.On);
                Trova<RadButton>(perAcquisto, "cmdProcedi").PerformClick();
                var acquisto = await Schermata<UcAcquistaOperazioni>(frm);
                Assert.Equal("Scegli le operazioni da attivare per il profilo 'Studio Rossi'", Trova<RadLabel>(acquisto, "lblTitolo").Text);
                Trova<RadButton>(acquisto, "cmdAnnulla").PerformClick();
                // Waits up to about 5 s for the purchase screen to leave its parent, and stops
                // early once Parent is null.
                for (int i = 0; i < 100 && acquisto.Parent != null; i++) await Task.Delay(50);
                // Rechecking after the purchase was cancelled shows that no profile became
                // selectable.
                lista.Items.ForEach(x => x.CheckState = ToggleState.On);
                Assert.Empty(lista.CheckedItems);

                Trova<RadButton>(scelta, "cmdAnnulla").PerformClick();
                // Same bounded wait; the assertion below fails if the screen is still attached
                // after about 5 s.
                for (int i = 0; i < 100 && scelta.Parent != null; i++) await Task.Delay(50);
                Assert.Null(scelta.Parent);
                // nessun passo successivo: né la scelta dei soggetti né i parametri salvati come ultimi
                Assert.Empty(frm.RenderingZone.Controls.OfType<UcListaSoggettiFiscali>());
                // Nothing was recorded as last launch parameters because the launch stopped first.
                Assert.Empty(AppCaronte.Session.settings.dictUltimiParametriLancio);
            });
        }

        /// <summary>
        /// SceltaSoggettiFiscali shows the subject list with its Excel paste button. Cancelling
        /// completes the step with false and writes the reason into the general outcome.
        /// </summary>
        [Fact]
        public void SceltaSoggetti_AnnullaFermaIlLancio()
        {
            var profilo = Profilo("Studio Rossi", "12345678903");
            ConFinestra(async frm =>
            {
                var operazione = Operazione(frm, OperazioniDisponibiliEnum.attivazioneDeleghe, profilo);
                // Kept as a task and not awaited here, because it completes only after the list is
                // answered.
                var scelta = Passo<bool>(operazione, "SceltaSoggettiFiscali");
                var lista = await Schermata<UcListaSoggettiFiscali>(frm);
                Assert.True(Trova<RadButton>(lista, "cmdIncollaDaExcel").Visible);
                Trova<RadButton>(lista, "cmdAnnulla").PerformClick();

                Assert.False(await scelta);
                // The general outcome is private, so it is read back by reflection.
                Assert.Contains("non sono stati selezionati i soggetti fiscali", ((CEsitoOperazione)typeof(CLancioOperazioneBase).GetProperty("esitoGenerale", NP).GetValue(operazione)).descrizione);
            });
        }

        /// <summary>
        /// Builds the delegation subject list directly, with paste enabled and the per-subject
        /// service check off. The first paste holds one code and no representative, and it raises
        /// "Errore nei dati". The paste window then reopens with the same text. The second paste
        /// gives tab-separated code and representative pairs, one per line, and saving returns both
        /// subjects as chosen.
        /// </summary>
        [Fact]
        public void IncollaDaExcel_ColonneControllatePoiSoggettiSpuntati()
        {
            var profilo = Profilo("Studio Rossi", "12345678903", "00743110157");
            ConFinestra(async frm =>
            {
                // come SceltaSoggettiFiscali per le deleghe, oltre il controllo dei servizi per soggetto
                var lista = new UcListaSoggettiFiscali(frm, OperazioniDisponibiliEnum.attivazioneDeleghe, frm)
                {
                    listaProfili = new List<CConfigurazioneProfiloCaronte> { profilo }, AttivaSelezione = true, AbilitaIncollaDaExcel = true, DisattivaControlloServizi = true
                };
                // The task completes with the chosen subjects when the list is saved.
                var scelti = lista.MostraForm();
                await Schermata<UcListaSoggettiFiscali>(frm);
                RichTextBox testo = null;
                // Started before the click so it is already polling when the paste window opens.
                // The text box found in the first step is reused in the third, which asserts that
                // the first text survived the error.
                var incolla = Rispondi(
                    ("Incolla da Excel", f => { testo = Trova<RichTextBox>(f, "txtRichiesteDelega"); testo.Text = "12345678903"; Premi(Trova<Button>(f, "cmdOK")); }),
                    ("Errore nei dati", f => f.Close()),
                    ("Incolla da Excel", f => { Assert.Equal("12345678903", testo.Text); testo.Text = "12345678903\tRSSMRA85T10A562S\n1234567897\tRSSMRA80A01H501U\n"; Premi(Trova<Button>(f, "cmdOK")); }));
                Trova<RadButton>(lista, "cmdIncollaDaExcel").PerformClick();
                // All three dialog steps must have run before saving.
                await incolla;
                // Saving completes the task from MostraForm.
                Trova<RadButton>(lista, "cmdSalva").PerformClick();

                // il soggetto già nel profilo e quello nuovo (partita iva riportata a 11 cifre), con il rappresentante incollato
                Assert.Equal(new[] { ("12345678903", "VRDLGU70B02F205X"), ("01234567897", "RSSMRA80A01H501U") },
                    (await scelti).Select(s => (s.cf_piva, s.codice_fiscale_rappresentante)).OrderByDescending(x => x.cf_piva));
            });
        }

        /// <summary>
        /// For the F24 download, OK with a folder that does not exist leaves the step pending. OK
        /// with the test folder and the second file type completes it. A second call, cancelled,
        /// yields null.
        /// </summary>
        [Fact]
        public void ParametriF24_CartellaInesistenteNonProcede_AnnullaFermaIlLancio()
        {
            ConFinestra(async frm =>
            {
                var operazione = Operazione(frm, OperazioniDisponibiliEnum.downloadTributiF24, Profilo("Studio Rossi"));
                var parametri = Passo<CRispostaParametriLancio>(operazione, "OttieniParametriAggiuntivi");
                var schermata = await Schermata<UcParametriLancioOperazione>(frm);
                Trova<TextBox>(schermata, "txtCartella").Text = Path.Combine(_cartella, "non_esiste");
                Trova<RadButton>(schermata, "cmdOK").PerformClick();
                // Still pending, and the same screen is used again below.
                Assert.False(parametri.IsCompleted);
                Trova<TextBox>(schermata, "txtCartella").Text = _cartella;
                // Index 1 corresponds to compensazioni, as the assertion below confirms.
                Trova<ComboBox>(schermata, "cmbTipoFileF24").SelectedIndex = 1;
                Trova<RadButton>(schermata, "cmdOK").PerformClick();
                Assert.Equal((TipoFileF24Enum.compensazioni, _cartella), ((await parametri).tipoFileF24, (await parametri).Cartella));

                // A new call on the same operation opens a new parameter screen, and Schermata
                // picks the visible one.
                parametri = Passo<CRispostaParametriLancio>(operazione, "OttieniParametriAggiuntivi");
                Trova<RadButton>(await Schermata<UcParametriLancioOperazione>(frm), "cmdAnnulla").PerformClick();
                // Cancelling yields null instead of a response with empty fields.
                Assert.Null(await parametri);
            });
        }

        /// <summary>
        /// For the AU certifications, the year screen refuses OK with an empty folder and then
        /// returns year, download flag and folder. The response is then stored as the operation's
        /// extra parameters, and InterpretaRisultatoGenerale runs on an outcome with one downloaded
        /// subject and one failed subject. It writes a CSV under a per-profile subfolder, shows a
        /// message and then shows the outcome list with its counts.
        /// </summary>
        [Fact]
        public void ParametriCU_AnnoDownloadECartella_EsclusiDallaLicenzaMostratiColFile()
        {
            var profilo = Profilo("Studio Rossi");
            ConFinestra(async frm =>
            {
                var operazione = Operazione(frm, OperazioniDisponibiliEnum.certificazioniAU, profilo);
                var parametri = Passo<CRispostaParametriLancio>(operazione, "OttieniParametriAggiuntivi");
                var schermata = await Schermata<UcSceltaAnno>(frm);
                Trova<RadButton>(schermata, "cmdOK").PerformClick();
                Assert.False(parametri.IsCompleted); // cartella vuota
                // The year is set together with the download flag and the folder, so all three
                // come back in the response.
                Trova<NumericUpDown>(schermata, "txtAnno").Value = 2024;
                Trova<CheckBox>(schermata, "chkDownloadFile").Checked = true;
                Trova<TextBox>(schermata, "txtCartella").Text = _cartella;
                Trova<RadButton>(schermata, "cmdOK").PerformClick();
                var risposta = await parametri;
                Assert.Equal((2024, true, _cartella), (risposta.Anno, risposta.DownloadFile, risposta.Cartella));

                // a download that succeeds for one subject writes its file, and the subject the licence excluded is shown with its error
                typeof(CLancioOperazioneBase).GetField("parametriLancioAggiuntivi", NP).SetValue(operazione, risposta);
                // One Excel row as the additional data of the successful download.
                var scaricato = new CEsitoOperazione(EsitoOperazioneEnum.OK, TipoErroreEnum.NESSUNO, "Certificazioni") { datoAggiuntivo = new List<CCertificazioneAU_RigaExcel> { new CCertificazioneAU_RigaExcel() } };
                scaricato.AggiungiEsitoSoggetto("90011112222", EsitoOperazioneEnum.OK, TipoErroreEnum.NESSUNO, "Scaricato", false, "");
                scaricato.AggiungiEsitoSoggetto("90033334444", EsitoOperazioneEnum.Errore, TipoErroreEnum.Verificato, "Servizio non attivo", false, "");
                // Armed before the call so the message shown during it is closed; the task yields
                // the string it reports for that message.
                var cartellaAperta = SupportoUi.ChiudiMessaggio();
                // Invoked through CLancioOperazioneBase's subclass CLCertificazioniCU. Invoke
                // requires the operation built by the factory to be of that type.
                typeof(CLCertificazioniCU).GetMethod("InterpretaRisultatoGenerale", NP).Invoke(operazione, new object[] { scaricato, profilo });
                Assert.Equal("Prova", await cartellaAperta);
                // The subfolder is named after the profile, with its space turned into an
                // underscore.
                Assert.True(File.Exists(Path.Combine(_cartella, "Studio_Rossi", "certificazioniAU.csv")));
                var esiti = await Schermata<UcListaEsiti>(frm);
                // Two subject outcomes, one OK and one Errore, with no warnings.
                Assert.EndsWith("( 2 esiti di cui: 1 OK, 0 Avvisi, 1 Errori)", Trova<RadLabel>(esiti, "lblTitolo").Text);
                Trova<RadButton>(esiti, "cmdSalva").PerformClick();
            });
        }

        /// <summary>
        /// For the CU submission, the file-parameter screen refuses OK without a file. With a file,
        /// the type is fixed to CU and billing index 1 gives fatturaAlCondominio. Opened directly
        /// with only the operation, the type combo keeps its first entry.
        /// </summary>
        [Fact]
        public void ParametriInvioCU_TipoCUFissoEFileObbligatorio()
        {
            ConFinestra(async frm =>
            {
                var parametri = Passo<CRispostaParametriLancio>(Operazione(frm, OperazioniDisponibiliEnum.invioTelematicoCU, Profilo("Studio Rossi")), "OttieniParametriAggiuntivi");
                var schermata = await Schermata<UcParametriLancioFileFiscali>(frm);
                Trova<RadButton>(schermata, "cmdOK").PerformClick();
                Assert.False(parametri.IsCompleted); // file da inviare mancante
                Trova<TextBox>(schermata, "txtFileTelematico").Text = "/tmp/cu.txt";
                Trova<ComboBox>(schermata, "cmbTipoFatturazione").SelectedIndex = 1;
                // This OK completes the pending task with the chosen values.
                Trova<RadButton>(schermata, "cmdOK").PerformClick();
                var risposta = await parametri;
                Assert.Equal((TipoFileFiscaleEnum.CU, TipoFatturazioneEnum.fatturaAlCondominio, "/tmp/cu.txt"), (risposta.tipoFileFiscale, risposta.tipoFatturazione, risposta.FileTelematico));

                // no file type given: the combo keeps its first type
                schermata = new UcParametriLancioFileFiscali(frm, OperazioniDisponibiliEnum.invioTelematicoCU, frm);
                // Only the operation is passed, so no file type is preset.
                parametri = schermata.MostraForm(OperazioniDisponibiliEnum.invioTelematicoCU);
                Trova<TextBox>(schermata, "txtFileTelematico").Text = "/tmp/cu.txt";
                Trova<RadButton>(schermata, "cmdOK").PerformClick();
                Assert.Equal(TipoFileFiscaleEnum.invioTelematicoDocumenti, (await parametri).tipoFileFiscale);
            });
        }

        /// <summary>
        /// For the ced request, the ticket screen needs its first attachment. Attachments in slots
        /// 1 and 4 come back as a two-item list in slot order, with the empty slots left out, and
        /// the subject has its default text.
        /// </summary>
        [Fact]
        public void ParametriRichiesta_AllegatoObbligatorio_AllegatiNellOrdine()
        {
            ConFinestra(async frm =>
            {
                var parametri = Passo<CRispostaParametriLancio>(Operazione(frm, OperazioniDisponibiliEnum.ced, Profilo("Studio Rossi")), "OttieniParametriAggiuntivi");
                var schermata = await Schermata<UcParametriLancioTicket>(frm);
                Trova<RadButton>(schermata, "cmdOK").PerformClick();
                // The response is not produced while the first attachment slot is empty.
                Assert.False(parametri.IsCompleted); // primo allegato mancante
                Trova<TextBox>(schermata, "txtAllegato1").Text = "/tmp/a1.pdf";
                Trova<TextBox>(schermata, "txtAllegato4").Text = "/tmp/a4.pdf";
                Trova<RadButton>(schermata, "cmdOK").PerformClick();
                var risposta = await parametri;
                Assert.Equal("Richiesta preventivo pratica", risposta.OggettoTicket);
                Assert.Equal(new[] { "/tmp/a1.pdf", "/tmp/a4.pdf" }, risposta.AllegatiTicket);
            });
        }

        /// <summary>
        /// OnBeforeChoosingSubjects for privacy shows a sub-operation choice. Cancel sets Cancel to
        /// true. The reserved area lets the launch continue and turns off subject choice in the
        /// launch parameters.
        /// </summary>
        [Fact]
        public void SottoOperazionePrivacy_AnnullaFermaIlLancio_AreaRiservataSenzaSoggetti()
        {
            ConFinestra(async frm =>
            {
                var operazione = Operazione(frm, OperazioniDisponibiliEnum.privacy, Profilo("Studio Rossi"));
                var prima = Passo<BeforeChoosingSubjectsEventArgs>(operazione, "OnBeforeChoosingSubjects");
                Trova<RadButton>(await Schermata<UcSceltaSottoOperazione>(frm), "cmdAnnulla").PerformClick();
                // Cancel on the choice makes the event arguments stop the launch.
                Assert.True((await prima).Cancel);

                prima = Passo<BeforeChoosingSubjectsEventArgs>(operazione, "OnBeforeChoosingSubjects");
                Trova<RadButton>(await Schermata<UcSceltaSottoOperazione>(frm), "cmdAreaRiservata").PerformClick();
                Assert.False((await prima).Cancel);
                // The launch parameters are a non-public property, read by reflection after the
                // choice changed them.
                Assert.False(((CParametriLancioOperazioneBase)typeof(CLancioOperazioneBase).GetProperty("ParametriLancio", NP).GetValue(operazione)).AbilitaSceltaCondomini);
            });
        }

        /// <summary>
        /// A profile with missing AdE credentials is skipped (the outcome Esegui tests), with the message that says so.
        /// </summary>
        [Theory]
        [InlineData(OperazioniDisponibiliEnum.downloadFattureElettroniche, "pin", "")]
        [InlineData(OperazioniDisponibiliEnum.downloadFattureElettroniche, "password", null)] // mai scritta nel profilo
        [InlineData(OperazioniDisponibiliEnum.attivazioneSoggettiFiscali, "pin", "")] // codice fiscale richiesto e presente
        [InlineData(OperazioniDisponibiliEnum.attivazioneSoggettiFiscali, "codice_fiscale", "")]
        public void CredenzialiMancanti_IlProfiloESaltato(OperazioniDisponibiliEnum pTipo, string pCampo, string pValore)
        {
            // Each case blanks one credential named by pCampo (empty or null) on a profile with
            // one subject. A wrong name makes GetProperty return null and SetValue throw.
            var profilo = Profilo("Studio Rossi", "12345678903");
            typeof(CConfigurazioneProfiloCaronte).GetProperty(pCampo).SetValue(profilo, pValore);
            ConFinestra(async frm =>
            {
                var operazione = Operazione(frm, pTipo, profilo);
                // The subject list is injected as the subject choice would leave it.
                typeof(CLancioOperazioneBase).GetField("listaSoggettiFiscaliDaElaborare", NP).SetValue(operazione, profilo.listaCondominiAmministrati);
                var messaggio = SupportoUi.ChiudiMessaggio();
                // ElaboraCredenziali receives the profile and returns the credentials it resolved,
                // together with their outcome.
                var credenziali = await Passo<CCredenzialiCorrenti>(operazione, "ElaboraCredenziali", profilo);
                Assert.Equal("Non presenti credenziali AdE", await messaggio);
                // The outcome is anything but Successo, and the credentials are marked invalid.
                Assert.NotEqual(EsitoOperazioneEnum.Successo, credenziali.Esito.esito);
                Assert.False(credenziali.Valide);
            });
        }

        /// <summary>
        /// An operation behind its profile choice (the licence step): the choice gives its profiles, or none
        /// (cancelled), or throws; each profile's job claims a slot as the real jobs do.
        /// </summary>
        private class OperazioneDopoLaScelta : CLancioOperazioneBase
        {
            /// <summary>
            /// Supplies the profiles that SceltaProfili returns. A delegate that throws reproduces
            /// a failure inside the choice.
            /// </summary>
            private readonly Func<List<CConfigurazioneProfiloCaronte>> _scelta;
            /// <summary>
            /// The outcome of the in-progress check seen by each profile's job, in the order the
            /// jobs ran.
            /// </summary>
            public List<EsitoOperazioneEnum> Lavori { get; } = new List<EsitoOperazioneEnum>();
            /// <summary>
            /// Incremented with Interlocked because Chiusura can be raised from a thread-pool
            /// thread.
            /// </summary>
            public int Chiusure;

            /// <summary>
            /// Fills the base fields the factory would set and turns off subject choice and AdE
            /// credentials, so each profile's job needs neither.
            /// </summary>
            public OperazioneDopoLaScelta(FrmIniziale pFrm, Func<List<CConfigurazioneProfiloCaronte>> pScelta)
            {
                formRef = pFrm;
                settings = AppCaronte.Session.settings;
                _scelta = pScelta;
                SetParametriLancio(new CParametriLancioOperazioneBase { AbilitaSceltaCondomini = false, RichiedeCredenzialiAde = false });
                Chiusura += (o, a) => System.Threading.Interlocked.Increment(ref Chiusure);
            }

            /// <summary>
            /// An empty list returns false, as a cancelled choice does.
            /// </summary>
            protected override Task<bool> SceltaProfili()
            {
                profiliDaElaborare = _scelta();
                return Task.FromResult(profiliDaElaborare.Count > 0);
            }

            protected override async Task<CEsitoOperazione> OperazioneAsync(CCredenzialiCorrenti pCredenzialiCorrenti, CConfigurazioneProfiloCaronte pProfilo)
            {
                // Yield makes the job complete asynchronously, as a real job that awaits would.
                await Task.Yield();
                // CheckOperazioneInCorso claims the slot. Its outcome is both recorded and
                // returned as the job's result.
                CEsitoOperazione esito = CheckOperazioneInCorso();
                Lavori.Add(esito.esito);
                return esito;
            }
        }

        /// <summary>
        /// Esegui runs three kinds of launch: a cancelled choice, two profiles that each get a
        /// slot, and a choice that throws. Each raises Chiusura exactly once, and the static
        /// running counter ends where it started. With another operation already counted, the job
        /// is refused with Errore and the extra count stays until the test resets it.
        /// </summary>
        [Fact]
        public void Esegui_UnaChiusuraPerLancio_ContatoreOperazioniInPari_ErroreImprevistoNonESuccesso()
        {
            // Read before the window opens, so the checks compare against whatever value earlier
            // tests left.
            FieldInfo contatore = typeof(CLancioOperazioneBase).GetField("OperazioniInEsecuzione", BindingFlags.NonPublic | BindingFlags.Static);
            int prima = (int)contatore.GetValue(null);
            ConFinestra(async frm =>
            {
                var annullata = new OperazioneDopoLaScelta(frm, () => new List<CConfigurazioneProfiloCaronte>());
                await annullata.Esegui();

                var dueProfili = new OperazioneDopoLaScelta(frm, () => new List<CConfigurazioneProfiloCaronte> { Profilo("Studio Rossi"), Profilo("Studio Bianchi") });
                await dueProfili.Esegui();
                Assert.Equal(new[] { EsitoOperazioneEnum.Successo, EsitoOperazioneEnum.Successo }, dueProfili.Lavori.ToArray());
                // Each job's slot was released by the time Esegui finished.
                Assert.Equal(prima, (int)contatore.GetValue(null));

                // un'altra operazione in corso: il lavoro è rifiutato e il posto dell'altra resta preso
                typeof(CLancioOperazioneBase).GetMethod("IncrementaNrOperazioneInEsecuzione", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
                // The counter is reset in the finally so a failed assertion cannot leave an extra
                // operation counted for later tests.
                try
                {
                    var rifiutata = new OperazioneDopoLaScelta(frm, () => new List<CConfigurazioneProfiloCaronte> { Profilo("Studio Rossi") });
                    await rifiutata.Esegui();
                    Assert.Equal(new[] { EsitoOperazioneEnum.Errore }, rifiutata.Lavori.ToArray());
                    Assert.Equal(prima + 1, (int)contatore.GetValue(null));
                }
                finally { contatore.SetValue(null, prima); }

                var imprevisto = new OperazioneDopoLaScelta(frm, () => throw new InvalidOperationException("scelta"));
                var messaggio = SupportoUi.ChiudiMessaggio();
                // Esegui turns the exception from the choice into an Errore outcome instead of
                // rethrowing, and it shows an error message.
                Assert.Equal(EsitoOperazioneEnum.Errore, (await imprevisto.Esegui()).esito);
                Assert.Equal("Errore", await messaggio);

                await Task.Delay(500); // Chiusura arriva da un thread del pool
                // One Chiusura per launch, including the cancelled and the failed one.
                Assert.Equal((1, 1, 1), (annullata.Chiusure, dueProfili.Chiusure, imprevisto.Chiusure));
                Assert.Equal(prima, (int)contatore.GetValue(null));
            });
        }

        /// <summary>
        /// An outcome with two subjects is shown in the list, whose title counts them. The export
        /// drives the save dialog by control type and then closes the confirmation and open-file
        /// prompts. The workbook holds the Esito and Soggetto headers in columns 2 and 3, with the
        /// errored subject on row index 2.
        /// </summary>
        [Fact]
        public void ListaEsiti_RiepilogoEdEsportazioneExcel()
        {
            var esito = new CEsitoOperazione(EsitoOperazioneEnum.ERRORI, TipoErroreEnum.NonDefinito, "Scarico F24");
            esito.AggiungiEsitoSoggetto("12345678903 - Condominio Aurora", EsitoOperazioneEnum.OK, TipoErroreEnum.NESSUNO, "Scaricati 2 F24", false, "");
            esito.AggiungiEsitoSoggetto("00743110157 - Condominio Borea", EsitoOperazioneEnum.Errore, TipoErroreEnum.ErroreLoginPortale, "Portale non raggiungibile", false, "");
            string file = Path.Combine(_cartella, "esiti.xlsx");
            ConFinestra(async frm =>
            {
                var uc = new UcListaEsiti(frm, OperazioniDisponibiliEnum.downloadTributiF24, frm);
                // Completes once the list is saved.
                var chiusura = uc.MostraEsiti(esito);
                Assert.EndsWith("( 2 esiti di cui: 1 OK, 0 Avvisi, 1 Errori)", Trova<RadLabel>(uc, "lblTitolo").Text);

                var esporta = Rispondi(
                    ("Salva un file Excel", f =>
                    {
                        // il dialogo di Mono non dà nomi ai suoi controlli: si cercano per tipo
                        CComuniStatiche.getControlliRicorsiva<ComboBox>(f.Controls).First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = file;
                        // The mnemonic ampersand is stripped before the button text is compared.
                        Premi(CComuniStatiche.getControlliRicorsiva<Button>(f.Controls).First(b => b.Text.Replace("&", "") == "Save"));
                    }),
                    ("Salvataggio file", f => f.Close()),
                    ("Apri file", f => f.Close()));
                Trova<RadButton>(uc, "cmdEsporta").PerformClick();
                await esporta;
                Trova<RadButton>(uc, "cmdSalva").PerformClick();
                await chiusura;
            });
            // Read after the window is gone. NPOI indices are zero-based, so row 2 is the second
            // subject added, after the header and the first subject.
            var foglio = new XSSFWorkbook(file).GetSheetAt(0);
            Assert.Equal(new[] { "Esito", "Soggetto" }, new[] { 2, 3 }.Select(c => foglio.GetRow(0).GetCell(c).StringCellValue));
            Assert.Equal("00743110157 - Condominio Borea", foglio.GetRow(2).GetCell(3).StringCellValue);
        }

        /// <summary>
        /// A valid DURC state is registered for one supplier code under the profile's licence code,
        /// and two invoices are shown. The registered supplier shows "Durc valido" and the other
        /// shows "Mai richiesto". Checking and unchecking around two toggles of "Mostra tutti"
        /// leaves nothing checked and a single grouping. A profile name with no match shows
        /// "Richiedi Durc" and leaves InfoDurc null.
        /// </summary>
        [Fact]
        public void ListaFatture_LoStatoDurcDeiFornitoriSiVede()
        {
            var profilo = Profilo("Studio Rossi");
            AppCaronte.Session.settings.lstProfili.Add(profilo);
            // A GET to the fixture's admin path sets the state before the list asks for it.
            new WebClient().DownloadString($"{_crm.Url}/durc/admin/stato?cf=01234567897&stato={(int)CStatoDurcFornitoreEnum.Durc_In_Corso_Di_Validita}&cod_cliente={profilo.codice_licenza}&ragione_sociale=Edil");
            var fatture = new[] { ("01234567897", "Edil Rossi"), ("RSSMRA80A01H501U", "Mario Rossi") }
                .Select(f => new CDatiFattura { IdentificativoFornitore = f.Item1, NomeFornitore = f.Item2, NumeroFattura = "1", TipoDocumento = "TD01", DataEmissione = DateTime.Today }).ToList();
            ConFinestra(async frm =>
            {
                var uc = new UcListaFatture(frm, OperazioniDisponibiliEnum.downloadFattureElettroniche, frm) { listaProfili = new List<CConfigurazioneProfiloCaronte> { profilo, Profilo("Studio Bianchi") }, AttivaSelezione = true };
                var chiusura = uc.MostraForm(fatture, true, profilo.nome);
                ListView lista = Trova<RadListView>(uc, "listViewDocumenti");
                // First column of each row, sorted so the check ignores row order.
                string[] StatiMostrati() => lista.Items.Cast<ListViewItem>().Select(x => x.SubItems[0].Text).OrderBy(x => x).ToArray();
                // The states are filled in after the list is shown. The loop invalidates and waits
                // up to about 10 s while any row still shows an empty state.
                for (int i = 0; i < 200 && StatiMostrati().Contains(""); i++)
                {
                    lista.Invalidate(true);
                    await Task.Delay(50);
                }
                Assert.Equal(new[] { "Durc valido", "Mai richiesto" }, StatiMostrati());

                // a document checked, then unchecked, stays unchecked after the rebinds of "Mostra tutti", grouped once
                var documenti = (RadListView)lista;
                var mostraTutti = Trova<RadCheckBox>(uc, "chkMostraTutti");
                documenti.Items[0].CheckState = ToggleState.On;
                // Flipping the check state once acts as one click and rebinds the list.
                mostraTutti.CheckState = mostraTutti.Checked ? CheckState.Unchecked : CheckState.Checked; // un clic
                documenti.Items[0].CheckState = ToggleState.Off;
                mostraTutti.CheckState = mostraTutti.Checked ? CheckState.Unchecked : CheckState.Checked; // un clic
                Assert.DoesNotContain(documenti.Items, i => i.CheckState == ToggleState.On);
                // Exactly one group descriptor, so no grouping was added twice.
                Assert.Single(documenti.GroupDescriptors);
                Trova<RadButton>(uc, "cmdAnnulla").PerformClick();
                await chiusura;

                // no profile of that name: its error, and no DURC state is asked
                var senzaProfilo = fatture.Select(f => new CDatiFattura { IdentificativoFornitore = f.IdentificativoFornitore, NomeFornitore = f.NomeFornitore }).ToList();
                uc = new UcListaFatture(frm, OperazioniDisponibiliEnum.downloadFattureElettroniche, frm);
                var messaggio = SupportoUi.ChiudiMessaggio();
                chiusura = uc.MostraForm(senzaProfilo, true, "Studio Verdi");
                Assert.Equal("Richiedi Durc", await messaggio);
                Assert.All(senzaProfilo, f => Assert.Null(f.InfoDurc));
                Trova<RadButton>(uc, "cmdAnnulla").PerformClick();
                await chiusura;
            });
        }

        /// <summary>
        /// The progress window is shown around a job that reports 1 of 2, and its label is read
        /// mid-job. The window is hidden after success. A failing job also hides it: MostraForm
        /// turns the exception into an outcome with "Errore imprevisto - " plus the message, while
        /// MostraFormConParametroOggetto rethrows it.
        /// </summary>
        [Fact]
        public void FrmProgress_MostraLAvanzamentoEPoiSiChiude()
        {
            ConFinestra(async frm =>
            {
                string testoDurante = null;
                var esito = await FrmProgress.MostraFormConParametroOggetto("", "Attendere...", frm, "dato", async (dato, avanzamento) =>
                {
                    avanzamento.Report(new CProgressoElaborazione { NumeroElemento = 1, TotaleElementi = 2 });
                    await Task.Delay(200);
                    // Read after the delay, by which point the reported progress has reached the
                    // label. Single requires exactly one visible progress window.
                    testoDurante = Trova<Label>(Application.OpenForms.OfType<FrmProgress>().Single(f => f.Visible), "lblProgress").Text;
                    return new CEsitoOperazione(EsitoOperazioneEnum.OK, TipoErroreEnum.NESSUNO, dato);
                });
                Assert.Equal(("Elaborati 1 di 2", "dato"), (testoDurante, esito.descrizione));
                Assert.Empty(Application.OpenForms.OfType<FrmProgress>().Where(f => f.Visible));

                // un errore del lavoro chiude comunque la finestra: MostraForm lo rende come esito, l'altra lo rilancia
                Func<Task<CEsitoOperazione>> guasto = async () => { await Task.Delay(200); throw new InvalidOperationException("guasto"); };
                // The exception message follows the fixed prefix in the description.
                Assert.Equal("Errore imprevisto - guasto", (await FrmProgress.MostraForm("", "Attendere...", frm, guasto)).descrizione);
                Assert.Empty(Application.OpenForms.OfType<FrmProgress>().Where(f => f.Visible));
                // The same failing job, wrapped for the variant that takes a data argument,
                // surfaces as the original exception type.
                await Assert.ThrowsAsync<InvalidOperationException>(() => FrmProgress.MostraFormConParametroOggetto("", "Attendere...", frm, "dato", (dato, avanzamento) => guasto()));
                Assert.Empty(Application.OpenForms.OfType<FrmProgress>().Where(f => f.Visible));
            });
        }
    }
}
