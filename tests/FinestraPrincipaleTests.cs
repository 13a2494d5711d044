/*
 * Drives the real FrmIniziale through its buttons and public methods. ConFinestra sets
 * XDG_CONFIG_HOME to a throwaway folder and installs a fresh session theme and settings holding
 * the given profiles. It runs the window's startup steps on the UI thread, hands the shown window
 * to the test body, and afterwards restores every session value it replaced and deletes the
 * folder. Helpers find controls by name, take the last visible panel in RenderingZone, poll
 * conditions every 100 ms, answer modal dialogs and wait for browser pages. The tests check
 * results in controls, in session objects, in the configuration reloaded through CLiteDB, or in
 * pages served by the fixture.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using GecoWebScraping.Classi;
using Telerik.WinControls.Enumerations;
using Telerik.WinControls.UI;
using TestScrapingLauncher.Classi;
using TestScrapingLauncher.Controlli;
using TestScrapingLauncher.Forms;
using Xunit;

namespace TestScrapingLauncher.Tests
{
    /// <summary>
    /// I comandi della finestra principale sulla FrmIniziale reale, mostrata, con la cartella utente in una
    /// cartella temporanea e il crm sostituito da stubs/CrmServer.
    /// </summary>
    [Collection("CrmServer")]
    public class FinestraPrincipaleTests
    {
        private readonly CrmServerFixture _crm;

        public FinestraPrincipaleTests(CrmServerFixture pCrm)
        {
            _crm = pCrm;
        }

        private static CConfigurazioneProfiloCaronte Profilo(string pNome, params string[] pCodiciFiscali)
        {
            // Every profile is of the administrator type, and its licence code is "LIC-" plus its
            // name; the reserved-area test expects "LIC-Studio" from this.
            var profilo = new CConfigurazioneProfiloCaronte() { nome = pNome, codice_licenza = "LIC-" + pNome, password_licenza = "pwd", tipologiaUtenzaEnum = TipologiaUtenza_Enum.amm, cf_piva_amm = "RSRLWX43Y41X667P", ragsoc_amm = "Studio Rossi" };
            // Each code becomes an active condominium tied to the profile by name; for example,
            // Profilo("Studio", "80012345676") holds one entry named "Condominio 80012345676".
            foreach (var cf in pCodiciFiscali) profilo.listaCondominiAmministrati.Add(new CSoggettoFiscale("Condominio " + cf, cf) { attivo = true, nomeProfilo = pNome });
            return profilo;
        }

        /// <summary>
        /// Starts the main window as Program.Main does (Inizializzazioni, optionally the browser, the loaded
        /// licences) with the given profiles, shows it and runs pCorpo on the UI thread.
        /// </summary>
        private void ConFinestra(Func<FrmIniziale, Task> pCorpo, bool pBrowser, params CConfigurazioneProfiloCaronte[] pProfili)
        {
            string cartella = Path.Combine(Path.GetTempPath(), "finestra_" + Guid.NewGuid().ToString("N"));
            string xdg = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
            // The three session objects are saved as a tuple so the finally block can put them
            // back even when the body throws.
            var (tema, settings, comunicazioni) = (AppCaronte.Session.tema, AppCaronte.Session.settings, AppCaronte.Session.GestoreComunicazioni);
            // i lanci impostano dai settings anche l'attesa del browser
            bool attesaDOM = CIstanzaScraping.usaAttesaDOMInveceDiCompleted;
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", cartella);
            try
            {
                AppCaronte.Session.tema = new CTema() { nome = "Prova", url_notizie = "", url_download_gestionale = _crm.Url + "/download.php" };
                // A fresh settings object, so the window sees only the profiles passed in.
                AppCaronte.Session.settings = new CConfigurazione();
                AppCaronte.Session.settings.lstProfili.AddRange(pProfili);
                SupportoUi.Esegui(async () =>
                {
                    using (var finestra = new FrmIniziale())
                    {
                        try
                        {
                            Assert.True(await finestra.Inizializzazioni());
                            // Set after Inizializzazioni, so the fixture's URL takes effect
                            // whatever that call has set up.
                            AppCaronte.Session.GestoreComunicazioni.urlBaseCrmTMaxLab = _crm.Url;
                            if (pBrowser) await finestra.InizializzaWebBrowser();
                            // Sets the licence-load result to ok directly, instead of contacting a
                            // licence server.
                            finestra.esitoCaricaDatiLicenza = new CEsitoOperazione(EsitoOperazioneEnum.ok, TipoErroreEnum.nessuno);
                            finestra.Show();
                            // A short pause lets the shown window lay itself out before the body
                            // looks for controls.
                            await Task.Delay(200);
                            await pCorpo(finestra);
                        }
                        finally
                        {
                            // The browser window is disposed besides the main window; it is null
                            // when nothing created it.
                            finestra.FinestraBrowser?.Dispose();
                        }
                    }
                }, 120);
            }
            finally
            {
                Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", xdg);
                (AppCaronte.Session.tema, AppCaronte.Session.settings, AppCaronte.Session.GestoreComunicazioni) = (tema, settings, comunicazioni);
                CIstanzaScraping.usaAttesaDOMInveceDiCompleted = attesaDOM;
                // The folder may not exist when the test wrote nothing to the user folder.
                if (Directory.Exists(cartella)) Directory.Delete(cartella, true);
            }
        }

        /// <summary>
        /// The search goes through all nested controls; Single throws when the name matches none or
        /// more than one control.
        /// </summary>
        private static T Trova<T>(Control pContenitore, string pNome) where T : Control => (T)pContenitore.Controls.Find(pNome, true).Single();

        /// <summary>
        /// The tests treat the last visible control in RenderingZone's collection as the panel on
        /// screen now.
        /// </summary>
        private static Control Sopra(FrmIniziale pFinestra) => pFinestra.RenderingZone.Controls.Cast<Control>().Last(c => c.Visible);

        private static async Task Attendi(Func<bool> pCondizione, string pCosa)
        {
            // Up to 300 checks at 100 ms, about 30 seconds; the final assertion tests the
            // condition once more and names what was awaited.
            for (int i = 0; i < 300 && !pCondizione(); i++) await Task.Delay(100);
            Assert.True(pCondizione(), pCosa);
        }

        /// <summary>
        /// Waits for the next modal window, lets pPrima fill it, presses its button pBottone and returns its title.
        /// </summary>
        private static async Task<string> Rispondi(string pBottone, Action<Form> pPrima = null)
        {
            // Must be started before the click that opens the dialog. The modal loop keeps
            // processing the delayed continuations, so this code runs while the dialog is shown;
            // it returns null after about 30 seconds without a modal form.
            for (int i = 0; i < 300; i++)
            {
                await Task.Delay(100);
                Form modale = Application.OpenForms.Cast<Form>().FirstOrDefault(x => x.Modal);
                if (modale == null) continue;
                pPrima?.Invoke(modale);
                // Removes "&" mnemonic markers, so a "&Yes" button matches "Yes".
                Button bottone = CComuniStatiche.getControlliRicorsiva<Button>(modale.Controls).First(b => b.Text.Replace("&", "") == pBottone);
                bottone.PerformClick();
                // The title is read after the click and is the value the tests compare.
                return modale.Text;
            }
            return null;
        }

        /// <summary>
        /// True when a visible control above pControllo among its siblings hides part of it.
        /// </summary>
        private static bool Coperto(Control pControllo) => pControllo.Parent.Controls.Cast<Control>().TakeWhile(x => x != pControllo).Any(x => x.Visible && x.Bounds.IntersectsWith(pControllo.Bounds));

        /// <summary>
        /// Waits for the main window's browser to show the page ending with pFine, with pTesto in it.
        /// </summary>
        private static async Task AttendiPagina(FrmIniziale pFinestra, string pFine, string pTesto)
        {
            string testo = "";
            for (int i = 0; i < 300; i++)
            {
                // CoreWebView2 stays null until the browser is initialised, and the
                // null-conditional calls keep polling until then.
                var core = pFinestra.FinestraBrowser?.getBrowser().CoreWebView2;
                // ExecuteScriptAsync returns the text JSON-encoded, with quotes and escapes, which
                // still works for a Contains check on plain text.
                if (core?.Source.EndsWith(pFine) == true && (testo = await core.ExecuteScriptAsync("document.body ? document.body.innerText : ''")).Contains(pTesto)) return;
                await Task.Delay(100);
            }
            // After about 30 seconds the failure shows the last page text that was read.
            Assert.Contains(pTesto, testo);
        }

        [Fact]
        public void SoggettiFiscali_ConUnProfiloNuovoConResponsabiliEliminaESalva()
        {
            var profilo = Profilo("Studio", "80012345676");
            ConFinestra(async finestra =>
            {
                Trova<RadButton>(finestra, "cmdSoggettiFiscali").PerformClick();
                await Attendi(() => Sopra(finestra) is UcListaSoggettiFiscali, "subject list");
                var lista = Sopra(finestra);
                Trova<RadButton>(lista, "cmdNuovo").PerformClick();
                await Attendi(() => Sopra(finestra) is UcSoggettoFiscale, "subject form");
                var scheda = Sopra(finestra);
                // The save button and the address field must not be hidden by other controls on
                // the form.
                Assert.False(Coperto(Trova<Control>(scheda, "cmdSalva")) || Coperto(Trova<Control>(scheda, "txtIndirizzo")));

                // salvataggio con i campi obbligatori vuoti: la scheda resta aperta
                Trova<RadButton>(scheda, "cmdSalva").PerformClick();
                await Task.Delay(200);
                // With the required fields empty, the save leaves the same form on screen.
                Assert.Same(scheda, Sopra(finestra));

                SupportoUi.Scrivi(scheda, "txtNome", "Condominio Le Querce");
                SupportoUi.Scrivi(scheda, "txtCF", "80098765433");
                SupportoUi.Scrivi(scheda, "txtCFRappr", "RSRLWX43Y41X667P");
                SupportoUi.Scrivi(scheda, "txtIndirizzo", "Via dei Tigli");
                SupportoUi.Scrivi(scheda, "txtCivico", "12");
                SupportoUi.Scrivi(scheda, "txtNazione", "IT");
                SupportoUi.Scrivi(scheda, "txtCAP", "20121");
                // scelta del comune dall'elenco: provincia e cap nei campi sono quelli che saranno salvati
                var comune = Trova<ComboBox>(scheda, "cmbComune");
                comune.SelectedItem = comune.Items.Cast<CComune_Italia>().First(c => c.nome == "Roma");
                // Setting SelectedItem in code does not raise SelectionChangeCommitted, so the
                // protected handler is called through reflection, as a user's choice would raise
                // it.
                typeof(ComboBox).GetMethod("OnSelectionChangeCommitted", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(comune, new object[] { EventArgs.Empty });
                Assert.Equal("RM", Trova<TextBox>(scheda, "txtProvincia").Text);
                // Choosing a municipality fills in the province and clears the postcode, which is
                // then typed again.
                Assert.Equal("", Trova<TextBox>(scheda, "txtCAP").Text);
                SupportoUi.Scrivi(scheda, "txtCAP", "00199");

                // un secondo responsabile privacy oltre al principale creato dal profilo
                Trova<RadPageView>(scheda, "multitab").SelectedPage = Trova<RadPageViewPage>(scheda, "pagPrivacy");
                Trova<RadButton>(scheda, "cmdAddRespPrivacy").PerformClick();
                await Attendi(() => Sopra(finestra) is UcResponsabilePrivacy, "privacy officer form");
                var responsabile = Sopra(finestra);
                SupportoUi.Scrivi(responsabile, "txtRagioneSociale", "Studio Bianchi Srl");
                SupportoUi.Scrivi(responsabile, "txtPIVA", "01234567897");
                SupportoUi.Scrivi(responsabile, "txtEmail", "info@studiobianchi.example");
                Trova<RadButton>(responsabile, "cmdSalva").PerformClick();
                await Attendi(() => Sopra(finestra) == scheda, "back to the subject");
                Trova<RadButton>(scheda, "cmdSalva").PerformClick();
                // Waits until the list is back and the profile holds the original condominium plus
                // the new one.
                await Attendi(() => Sopra(finestra) == lista && profilo.listaCondominiAmministrati.Count == 2, "subject added");

                // eliminazione del primo soggetto, confermata
                var elenco = Trova<RadListView>(lista, "listViewSoggetti");
                elenco.SelectedItem = elenco.Items.First(x => ((CSoggettoFiscale)x.DataBoundItem).cf_piva == "80012345676");
                // Started before the delete click, because the confirmation opens as a modal
                // dialog.
                var conferma = Rispondi("Yes");
                Trova<RadButton>(lista, "cmdElimina").PerformClick();
                Assert.Equal("Elimina soggetto fiscale", await conferma);
                Trova<RadButton>(lista, "cmdSalva").PerformClick();
                await Attendi(() => !(Sopra(finestra) is UcListaSoggettiFiscali), "list closed");
                await Task.Delay(200);

                // The configuration is reloaded from the database, so the checks see what was
                // saved rather than the objects in memory.
                var salvati = CLiteDB.CaricaConfigurazioneDaDB().lstProfili.Single().listaCondominiAmministrati;
                // Deletion is logical: the subject stays in the saved list with its flag set.
                Assert.True(salvati.Single(x => x.cf_piva == "80012345676").eliminato_logicamente);
                var nuovo = salvati.Single(x => x.cf_piva == "80098765433");
                Assert.Equal(("Condominio Le Querce", "Via dei Tigli", "00199", "RM", "Roma"), (nuovo.nome, nuovo.indirizzo, nuovo.cap, nuovo.provincia, nuovo.comune));
                // The main privacy officer comes from the profile's administrator name and comes
                // first, followed by the officer added on the form.
                Assert.Equal(new[] { "Studio Rossi", "Studio Bianchi Srl" }, nuovo.responsabili_privacy.Select(x => x.RagioneSociale));
            }, false, profilo);
        }

        [Fact]
        public void SoggettiFiscali_ConDueProfiliSiSceglieQuelloConCodiceEPassword()
        {
            var profilo = Profilo("Amministrazioni", "80098765433");
            // licenza caricata e rifiutata dal server licenze, come all'avvio: codice e password bastano per sceglierlo
            var studio = Profilo("Studio", "80012345676");
            studio.gestoreLicenza = new CGestoreLicenze(studio.codice_licenza, studio.password_licenza, true);
            var altro = Profilo("Altro studio");
            altro.gestoreLicenza = new CGestoreLicenze(altro.codice_licenza, altro.password_licenza, true);
            ConFinestra(async finestra =>
            {
                // Verifies the licence of one profile against the fixture, which refuses it.
                await studio.gestoreLicenza.VerificaLicenza(false, false);
                Trova<RadButton>(finestra, "cmdSoggettiFiscali").PerformClick();
                await Attendi(() => Sopra(finestra) is UcSceltaProfili, "profile choice");
                var scelta = Sopra(finestra);
                var riga = Trova<RadListView>(scelta, "lstProfili").Items.Single(x => x.DataBoundItem == profilo);
                riga.CheckState = ToggleState.On;
                // The profile without a licence manager cannot stay checked, and its note explains
                // why.
                Assert.Equal((ToggleState.Off, "Profilo Utente senza licenza valida."), (riga.CheckState, profilo.note));
                // nessun profilo scelto: il messaggio
                var messaggio = Rispondi("OK");
                Trova<RadButton>(scelta, "cmdProcedi").PerformClick();
                Assert.NotNull(await messaggio);
                // scelta unica: il secondo profilo spuntato toglie il primo e resta
                Trova<RadListView>(scelta, "lstProfili").Items.Single(x => x.DataBoundItem == altro).CheckState = ToggleState.On;
                Trova<RadListView>(scelta, "lstProfili").Items.Single(x => x.DataBoundItem == studio).CheckState = ToggleState.On;
                // Only one profile can be checked at a time: checking the second profile unchecks
                // the first.
                Assert.Equal(new object[] { studio }, Trova<RadListView>(scelta, "lstProfili").CheckedItems.Select(x => x.DataBoundItem));
                Trova<RadButton>(scelta, "cmdProcedi").PerformClick();
                await Attendi(() => Sopra(finestra) is UcListaSoggettiFiscali, "subject list");
                // The subject list opens with only the chosen profile.
                Assert.Equal(new[] { studio }, ((UcListaSoggettiFiscali)Sopra(finestra)).listaProfili);
            }, false, studio, profilo, altro);
        }

        [Fact]
        public void AggiornaDatiLicenze_IlServerLicenzeRifiutaEIlProfiloVieneDisabilitato()
        {
            var profilo = Profilo("Studio");
            ConFinestra(async finestra =>
            {
                Trova<RadButton>(finestra, "cmdAggiornaDatiLicenze").PerformClick();
                // The licence update runs asynchronously, so the test polls until the refused
                // profile is disabled.
                await Attendi(() => !profilo.abilitato, "profile disabled");
                Assert.False(profilo.gestoreLicenza.datiLicenza.IsOk);
            }, false, profilo);
        }

        [Fact]
        public void DownloadSoftware_SenzaGestionaleApreLaPaginaDiDownload_ChiusoIlBrowserSiRiapreLoStesso()
        {
            ConFinestra(async finestra =>
            {
                Trova<RadButton>(finestra, "cmdDownloadSoftware").PerformClick();
                // Without the management software, the command opens the fixture's download page
                // in the main window's browser.
                await AttendiPagina(finestra, "/download.php", "Download");
                var browser = finestra.FinestraBrowser;
                Assert.True(browser.Visible);

                // chiuso dall'utente resta nascosto; Mostra browser (nascosto senza profilo Caf né modalità debug) riapre lo stesso
                browser.Close();
                // Closing the browser window hides it instead of disposing it.
                Assert.False(browser.Visible || browser.IsDisposed);
                Assert.False(Trova<Button>(finestra, "cmdMostraBrowser").Visible);
                // MostraBrowser is called directly because its button is hidden; it shows the same
                // browser instance again.
                await finestra.MostraBrowser("");
                Assert.Same(browser, finestra.FinestraBrowser);
                Assert.True(browser.Visible);
            }, false, Profilo("Studio"));
        }

        [Fact]
        public void Info_ApreLeNotizie_NonDuranteUnOperazione()
        {
            ConFinestra(async finestra =>
            {
                // The news URL is set after start-up and is read when the About button is clicked.
                AppCaronte.Session.tema.url_notizie = _crm.Url + "/notizie.php";
                int notizie = finestra.RenderingZone.Controls.OfType<UcNotizie>().Count();
                // While an operation runs, the About command adds no news panel.
                finestra.AbilitaDisabilitaComandoInterrompi(true);
                Trova<RadButton>(finestra, "cmdAbout").PerformClick();
                Assert.Equal(notizie, finestra.RenderingZone.Controls.OfType<UcNotizie>().Count());

                finestra.AbilitaDisabilitaComandoInterrompi(false);
                Trova<RadButton>(finestra, "cmdAbout").PerformClick();
                // The news panel has its own WebView2, named "browser", which must reach the
                // fixture's news page.
                await Attendi(() => Sopra(finestra) is UcNotizie uc && Trova<Microsoft.Web.WebView2.WinForms.WebView2>(uc, "browser").CoreWebView2?.Source.EndsWith("/notizie.php") == true, "news page");
            }, false, Profilo("Studio"));
        }

        [Fact]
        public void AreaRiservata_AccedeAlCrmConCodiceEPasswordDellaLicenza()
        {
            ConFinestra(async finestra =>
            {
                Trova<RadButton>(finestra, "cmdAreaRiservata").PerformClick();
                // The CRM page greets the licence code, which shows that code and password were
                // sent.
                await AttendiPagina(finestra, "/index.php", "Benvenuto, licenza LIC-Studio");
            }, false, Profilo("Studio"));
        }

        [Theory]
        [InlineData("cmdEseguiAssistenzaRemota", "Attenzione")]
        [InlineData("cmdCambiaPassword", "Cambio password")]
        public void ComandiCheMostranoSoloUnMessaggio(string pBottone, string pTitolo)
        {
            ConFinestra(async finestra =>
            {
                // Started before the click, so the message box that opens is closed and its title
                // returned.
                var messaggio = SupportoUi.ChiudiMessaggio();
                Trova<RadButton>(finestra, pBottone).PerformClick();
                Assert.Equal(pTitolo, await messaggio);
            }, false, Profilo("Studio"));
        }

        [Fact]
        public void OpzioniAvanzate_SvuotaLaCacheESalvaLeImpostazioniTenendoIlCrmInUso()
        {
            ConFinestra(async finestra =>
            {
                // Captured before the options are saved, to check that the DURC URL is kept.
                string durc = AppCaronte.Session.settings.url_api_durc;
                Trova<RadButton>(finestra, "cmdOpzioniAvanzate").PerformClick();
                await Attendi(() => Sopra(finestra) is UcOpzioni, "options");
                var opzioni = Sopra(finestra);
                var messaggio = SupportoUi.ChiudiMessaggio();
                Trova<RadButton>(opzioni, "cmdSvuotaCacheOra").PerformClick();
                // Emptying the cache shows a message titled "Attenzione".
                Assert.Equal("Attenzione", await messaggio);

                Trova<CheckBox>(opzioni, "chkLogDettagliato").Checked = true;
                Trova<RadTextBox>(opzioni, "txtPecRichiestaDurc").Text = "durc@pec.prova.example";
                Trova<RadTextBox>(opzioni, "txtSubjectRichiestaDurc").Text = "Richiesta DURC aggiornato";
                Trova<RadButton>(opzioni, "cmdOK").PerformClick();
                await Attendi(() => !(Sopra(finestra) is UcOpzioni), "options closed");
                await Task.Delay(200);

                // Saving the options leaves the CRM base URL at the fixture's address.
                Assert.Equal(_crm.Url, AppCaronte.Session.GestoreComunicazioni.urlBaseCrmTMaxLab);
                var salvate = CLiteDB.CaricaConfigurazioneDaDB();
                Assert.True(salvate.log_dettagliato);
                // The saved DURC URL is the one in use before, and the PEC address and subject are
                // those typed on the form.
                Assert.Equal((durc, "durc@pec.prova.example", "Richiesta DURC aggiornato"), (salvate.url_api_durc, salvate.pec_richieste_durc, salvate.subject_richieste_durc));
            }, true, Profilo("Studio"));
        }

        [Fact]
        public void Interrompi_FermaIlTokenInUso_SoloQuandoConcesso()
        {
            ConFinestra(async finestra =>
            {
                var interrompi = Trova<RadButton>(finestra, "cmdInterrompi");
                // Esegui lo abilita prima di assegnare il token: nulla da fermare
                finestra.AbilitaDisabilitaComandoInterrompi(true);
                // With no token assigned, the click has nothing to cancel and must not throw.
                finestra.cancellationTokenSource = null;
                interrompi.PerformClick();

                finestra.cancellationTokenSource = new CancellationTokenSource();
                interrompi.PerformClick();
                Assert.True(finestra.cancellationTokenSource.IsCancellationRequested);

                // Once the command is disabled, a click no longer cancels a new token.
                finestra.AbilitaDisabilitaComandoInterrompi(false);
                finestra.cancellationTokenSource = new CancellationTokenSource();
                interrompi.PerformClick();
                Assert.False(finestra.cancellationTokenSource.IsCancellationRequested);
            }, false, Profilo("Studio"));
        }

        [Fact]
        public void BarraDiAvanzamento_NomeOperazionePercentualeEAzzeramento()
        {
            ConFinestra(async finestra =>
            {
                var barra = Trova<RadProgressBar>(finestra, "prgProgressBar");
                finestra.InizializzaProgressoElaborazione("Privacy");
                Assert.Equal("Elaborazione Privacy in corso...", barra.Text);
                // Value1 takes the percentage of 30, and the text reads "Elaborati 3 di 10" from
                // the counts 3 and 10.
                finestra.NotificaProgressoElaborazione(30, 3, 10);
                Assert.Equal((30, "Elaborati 3 di 10"), (barra.Value1, barra.Text));
                // A custom message replaces the item-count text.
                finestra.NotificaProgressoElaborazione(50, 1, 2, pMessaggioPersonalizzato: "Invio in corso");
                Assert.Equal("Invio in corso", barra.Text);
                finestra.ResettaProgressoElaborazione();
                Assert.Equal((0, ""), (barra.Value1, barra.Text));
            }, false, Profilo("Studio"));
        }

        [Fact]
        public void Log_ILivelliDelBrowserNelLog_IlDettaglioSoloSeRichiesto()
        {
            ConFinestra(async finestra =>
            {
                var log = Trova<RichTextBox>(finestra, "txtLog");
                // Without a profile, the pre-launch check fails and writes the reason to the log.
                Assert.False(await finestra.VerificaEInizializzaPreLancio(null, ""));
                Assert.Contains("Selezionare prima un profilo utente", log.Text);

                // With a profile, the check passes; the browser must be started (pBrowser true)
                // because its log writer is used next.
                Assert.True(await finestra.VerificaEInizializzaPreLancio(AppCaronte.Session.settings.lstProfili[0], ""));
                var scrittore = finestra.FinestraBrowser.logWriter;
                scrittore.LogWrite("dettaglio nascosto", LogGravitaEnum.BASSA);
                scrittore.LogWrite("errore grave", LogGravitaEnum.MASSIMA);
                // The detail setting is read at each write, so low-level lines written after this
                // point do show up.
                AppCaronte.Session.settings.log_dettagliato = true;
                scrittore.LogWrite("dettaglio mostrato", LogGravitaEnum.BASSA);
                Assert.Contains("Inizio elaborazione profilo Studio", log.Text);
                Assert.DoesNotContain("dettaglio nascosto", log.Text);
                Assert.Contains("dettaglio mostrato", log.Text);
                // Selects the first five characters of the line, whose colour shows that a MASSIMA
                // entry is written in red.
                log.Select(log.Text.IndexOf("errore grave"), 5);
                Assert.Equal(System.Drawing.Color.Red.ToArgb(), log.SelectionColor.ToArgb());
            }, true, Profilo("Studio"));
        }

        [Fact]
        public void ModalitaDebug_PasswordErrataRifiutata_ComandiDiDebugNascosti()
        {
            ConFinestra(async finestra =>
            {
                Assert.False(Trova<Button>(finestra, "cmdDebug").Visible);
                // Answers the password prompt with the value "prova" and presses OK.
                var prompt = Rispondi("OK", f => Trova<TextBox>(f, "txtPassword").Text = "prova");
                // Once the prompt closes, a waiter is started on the UI thread to close the
                // message that follows the wrong password.
                var messaggio = prompt.ContinueWith(t => SupportoUi.ChiudiMessaggio(), TaskScheduler.FromCurrentSynchronizationContext()).Unwrap();
                // Calls the protected OnClick with a right mouse button, as a right click on the
                // progress bar would.
                typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(Trova<RadProgressBar>(finestra, "prgProgressBar"), new object[] { new MouseEventArgs(MouseButtons.Right, 1, 5, 5, 0) });
                Assert.Equal("Accesso operazioni riservate", await prompt);
                Assert.Equal("Accesso operazioni riservate", await messaggio);
                // After the wrong password, debug mode stays off and its button stays hidden.
                Assert.False(CIstanzaScraping.modalitaDebug);
                Assert.False(Trova<Button>(finestra, "cmdDebug").Visible);
            }, false, Profilo("Studio"));
        }

        [Fact]
        public void CaricaConfigurazione_DbNonLeggibileSpostatoDaParteEConfigurazioneNuova()
        {
            // The current directory is process-wide, so it is saved here and restored in the
            // finally block.
            string corrente = Environment.CurrentDirectory;
            ConFinestra(async finestra =>
            {
                // The connection string is used as the database file path.
                string db = CLiteDB.GetConnectionString();
                // The backup is looked for in the current directory, so that directory is set to
                // the database's folder.
                Environment.CurrentDirectory = Path.GetDirectoryName(db);
                try
                {
                    // 8192 "x" characters overwrite the database with content that cannot be read
                    // as a database.
                    File.WriteAllText(db, new string('x', 8192));
                    var messaggio = SupportoUi.ChiudiMessaggio();
                    // Loading still succeeds: the unreadable file is moved aside and a new
                    // configuration is used.
                    Assert.True((await finestra.CaricaConfigurazione(false)).IsOk);
                    Assert.Equal("Attenzione", await messaggio);
                    Assert.False(File.Exists(db));
                    // The moved-aside file keeps the original content unchanged under a
                    // "configurazione_backup_carontedb_" name.
                    Assert.Equal(new string('x', 8192), File.ReadAllText(Directory.GetFiles(Environment.CurrentDirectory, "configurazione_backup_carontedb_*.db").Single()));
                    // The new configuration starts without profiles, even though the window was
                    // started with one.
                    Assert.Empty(AppCaronte.Session.settings.lstProfili);
                }
                finally
                {
                    Environment.CurrentDirectory = corrente;
                }
            }, true, Profilo("Studio"));
        }
    }
}
