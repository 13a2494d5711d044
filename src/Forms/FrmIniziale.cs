/*
 * Main window of the application, implementing IFrmPrincipale so that operations and user controls
 * can drive the window that launched them. Inizializzazioni must run before the form is shown: it
 * wires the Load, Shown and FormClosing handlers, registers each launch button in
 * _dictComandiLancioOperazioni and prepares the toolbar grid. A click on a launch button builds a
 * CLancioOperazioneBase with this form as host. The operation then calls back into the form
 * through VerificaEInizializzaPreLancio, the progress-bar methods and Logga, while FinestraBrowser
 * and cancellationTokenSource are shared by every run. Configuration lives in
 * AppCaronte.Session.settings, reached through the settings property. Licence data decides which
 * launch buttons count as licensed through AbilitaDisabilitaControlliInBaseAProfili.
 */
using GecoWebScraping;
using GecoWebScraping.Classi;
using Microsoft.Web.WebView2.Core;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Diagnostics.Eventing.Reader;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Media;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.Localization;
using Telerik.WinControls.Primitives;
using Telerik.WinControls.RichTextEditor.UI;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.Localization;
using TestScrapingLauncher.Classi;
using TestScrapingLauncher.Classi.Interfacce;
using TestScrapingLauncher.Classi.Migrations;
using TestScrapingLauncher.Controlli;
using TestScrapingLauncher.Forms.Controlli;

namespace TestScrapingLauncher.Forms
{
    public partial class FrmIniziale : Telerik.WinControls.UI.RadForm, IFrmPrincipale
    {
        #region "Gestori interfacce"

        /// <summary>
        /// Spinner window, created in Inizializzazioni; MostraNascondiSpinner recreates it if it is
        /// still null when first needed.
        /// </summary>
        private FrmProgress frmProgress;

        /// <summary>
        /// Assigned in Inizializzazioni with this form as owner, so it is null until that method
        /// has run.
        /// </summary>
        public TestScrapingLauncher.Forms.Controlli.CGestoreUserControl GestoreUserControl { get; set; }


        /// <summary>
        /// Exposes pnlOutput, the fill panel in the top pane of the work-area splitter, to code
        /// that only holds the interface.
        /// </summary>
        public Telerik.WinControls.UI.RadPanel RenderingZone { get { return pnlOutput; } }


        /// <summary>
        /// Created only by IstanziaBrowser and then reused: a user close only hides the window (see
        /// FinestraBrowser_FormClosing), so later runs find the same instance.
        /// </summary>
        public FrmEdge FinestraBrowser { get; set; }


        public string? UltimoNomeProfiloScelto { get; set; }

        /// <summary>
        /// Replaced with a fresh source at the start of VerificaCredenziali, EstraiCondomini and
        /// the TMaxLab branch of ApriAreaPersonale, and handed to the browser each time.
        /// cmdInterrompi cancels whichever source is current, and FormClosing passes it on for
        /// shutdown. It is null until the first of those runs.
        /// </summary>
        public CancellationTokenSource cancellationTokenSource { get; set; }
        public CancellationTokenSource cancellationTokenSourceDialoghi { get; set; } = new CancellationTokenSource();

        /// <summary>
        /// Filled in Inizializzazioni in the same order as the toolbar columns; ApplicaTemaGrafico
        /// walks it to draw the white separators. It is empty if the theme is applied before
        /// Inizializzazioni.
        /// </summary>
        private List<RadButton> bottoniToolBar = new List<RadButton>();
        private static readonly Random random = new Random();

        /// <summary>
        /// True from the moment the browser form is created until its FormClosed event;
        /// IstanziaBrowser checks it together with the null test on FinestraBrowser.
        /// </summary>
        public bool BrowserInstanziato { get; set; }


        /// <summary>
        /// Must be assigned before the form is shown, because FrmIniziale_Shown reads esito and
        /// datoAggiuntivo from it without a null check. A non-empty List&lt;CSoggettoFiscale&gt; in
        /// datoAggiuntivo triggers the new-subjects dialog.
        /// </summary>
        public CEsitoOperazione esitoCaricaDatiLicenza { get; set; }
        /// <summary>
        /// While true, MostraNascondiSpinner returns at once, so calls made during startup never
        /// show the spinner.
        /// </summary>
        public bool SplashInFaseInizializzazione { get; set; }

        /// <summary>
        /// Forwards to the session object, so this form and every other user of AppCaronte.Session
        /// read and replace the same configuration instance.
        /// </summary>
        public GecoWebScraping.Classi.CConfigurazione settings { get { return AppCaronte.Session.settings; } set { AppCaronte.Session.settings = value; } }

        #endregion

        /// <summary>
        /// Keyed by the launch button's Name, with one entry per TMaxRadButton inside
        /// pnlPulsantiLancio. AbilitaDisabilitaControlliInBaseAProfili looks buttons up with the
        /// indexer, so a new launch button added to the designer must also be registered in
        /// InizializzaOperazioniBottoni, or that lookup throws.
        /// </summary>
        private Dictionary<string, COpzioniOperazione> _dictComandiLancioOperazioni = new Dictionary<string, COpzioniOperazione>();


        /// <summary>
        /// Builds only the designer controls; all runtime wiring is left to Inizializzazioni.
        /// </summary>
        public FrmIniziale()
        {
            InitializeComponent();
            
        }


        /// <summary>
        /// Returns false, after calling Application.Exit, in two cases: the program was not started
        /// by the launcher, or the named-pipe client could not start. Otherwise it returns true.
        /// The order matters. The communications object exists before the pipe starts. Operations
        /// are registered before any licence check reads the dictionary. The toolbar grid gets its
        /// filler column before NascondiBottoniPerBrand shifts buttons in Shown.
        /// </summary>
        public async Task<bool> Inizializzazioni()
        {
            await Task.CompletedTask;
            this.GestoreUserControl = new CGestoreUserControl(this);
            CIstanzaScraping.eseguitoDaGeco = false;
            LocalizationProvider<RadGridLocalizationProvider>.CurrentProvider = new CTelerikGridLocalization();
            CInstallazioneWebView2.VerificaEInstallaWebView2();
            AppCaronte.Session.GestoreComunicazioni = new CComunicazioni();
            // Refuses to run only when all three hold: the brand is not TMaxLab, the launcher flag
            // is off and no debugger is attached.
            if (AppCaronte.Session.Brand != EnumBrandSoftware.TMaxLab && !AppCaronte.Session.EseguitoDaLauncher && !CIstanzaScraping.IsDebugging)
            {
                MessageBox.Show(AppCaronte.Session.tema.nome + "\n\nNon può essere avviato autonomamente.\nDeve essere avviato tramite il Launcher.", "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                Application.Exit();
                return false;
            }
            CComuniStatiche.AggiornaTitoloVersioneCaronte(this);
            // Handlers are attached here rather than in the constructor, so Load and Shown logic
            // only runs for a form that went through Inizializzazioni.
            this.FormClosing += FrmIniziale_FormClosing;
            this.Load += FrmIniziale_Load;
            this.Shown += FrmIniziale_Shown;
            // Starts in the idle state: Interrompi disabled, and Info, Gestionale and Area
            // riservata enabled.
            AbilitaDisabilitaComandoInterrompi(false);
            // Turns URLs written to the log into links, which TxtLog_LinkClicked opens.
            txtLog.DetectUrls = true;
            txtLog.LinkClicked += TxtLog_LinkClicked;
            ToolTip toolTip = new ToolTip();
            ResettaProgressoElaborazione();
            toolTip.AutoPopDelay = 5000;
            toolTip.InitialDelay = 500;
            toolTip.ReshowDelay = 500;
            toolTip.ShowAlways = true;
            this.frmProgress = new FrmProgress(this);
            SetToolTips(toolTip);
            // With Maximum 100 and Step 1, the Value1 passed to NotificaProgressoElaborazione is
            // read as a percentage.
            this.prgProgressBar.Maximum = 100;
            this.prgProgressBar.Step = 1;
            CIstanzaScraping.Inizializzazioni();
            // Must run before anything reads _dictComandiLancioOperazioni, including the licence
            // check in AbilitaDisabilitaControlliInBaseAProfili.
            InizializzaOperazioniBottoni();
            // Adds a column on every call, so it runs once here.
            ConfiguraTableLayoutPanel();
            // Both arguments are ignored by the callee; visibility comes from the CAF profile
            // check and the debug flag.
            AbilitaDisabilitaMostraBrowserInBaseAProfilo(null, false);

            // Gives every launch button found under pnlPulsantiLancio a rounded shape with radius
            // 10 on all four corners.
            foreach (TMaxRadButton bottone in getBottoniOperazioni())
            {
                System.Drawing.Region regione = NativeMethods.CreateRoundRectRgn(new Rectangle(0, 0, this.Width, this.Height), 25);
                this.Region = regione;
                RoundRectShape forma = new RoundRectShape();
                forma.BottomLeftRounded = true;
                forma.BottomRightRounded = true;
                forma.TopLeftRounded = true;
                forma.TopRightRounded = true;
                forma.Radius = 10;
                bottone.ButtonElement.Shape = forma;
            }

            // Tags each collapsible group with its name, hooks the Expanded event and collapses
            // every group except Generale, so the form opens with one group expanded.
            foreach (RadCollapsiblePanel pannello in getPannelliCollassabili())
            {
                pannello.CollapsiblePanelElement.Tag = pannello.Name;
                pannello.Expanded += panel_Expanded;
                if (pannello != cpnlGenerale) pannello.IsExpanded = false;
            }

            // Keeps the launch-button pane at least 457 pixels wide so its buttons never lay out
            // inside a zero-size panel.
            ApplyPanelRestrictions(splitPanelBottoni, new Size(457, 0), new Size(0, 0));

            // Icons are looked up by these key strings through the session, which loads them for
            // the current theme.
            AppCaronte.Session.CaricaIcona(cmdProfiliUtente, "profilo utente");
            AppCaronte.Session.CaricaIcona(cmdWizardProfilo, "wizard");
            AppCaronte.Session.CaricaIcona(cmdSoggettiFiscali, "lista sogg fiscali");
            AppCaronte.Session.CaricaIcona(cmdAggiornaDatiLicenze, "rinnovo licenza");
            AppCaronte.Session.CaricaIcona(cmdDownloadSoftware, "accedi");
            AppCaronte.Session.CaricaIcona(cmdAbout, "info");
            AppCaronte.Session.CaricaIcona(cmdAreaRiservata, "ticket");
            AppCaronte.Session.CaricaIcona(cmdEseguiAssistenzaRemota, "assistenza remota");
            AppCaronte.Session.CaricaIcona(cmdApriCartellaCaronte, "cartella dati");
            AppCaronte.Session.CaricaIcona(cmdOpzioniAvanzate, "opzioni");
            AppCaronte.Session.CaricaIcona(cmdCambiaPassword, "cambio password");

            // Same order as the columns in tlpBarraPulsantiAlto.
            bottoniToolBar.Add(cmdProfiliUtente);
            bottoniToolBar.Add(cmdCambiaPassword);
            bottoniToolBar.Add(cmdWizardProfilo);
            bottoniToolBar.Add(cmdSoggettiFiscali);
            bottoniToolBar.Add(cmdAggiornaDatiLicenze);
            bottoniToolBar.Add(cmdDownloadSoftware);
            bottoniToolBar.Add(cmdAbout);
            bottoniToolBar.Add(cmdAreaRiservata);
            bottoniToolBar.Add(cmdEseguiAssistenzaRemota);
            bottoniToolBar.Add(cmdApriCartellaCaronte);
            bottoniToolBar.Add(cmdOpzioniAvanzate);

            // The pipe to the launcher is only needed when the launcher started the program; if it
            // fails the application exits, because the program cannot run without it.
            if (AppCaronte.Session.EseguitoDaLauncher)
            {
                CEsitoOperazione<bool> esitoPipe = await AppCaronte.Session.GestoreComunicazioni.StartClientNamedPipes();
                if (!esitoPipe.IsOk)
                {
                    MessageBox.Show("Errore durante l'avvio del modulo di comunicazione con il launcher\n\n" + esitoPipe.descrizione, "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    Application.Exit();
                    return false;
                }
            }
            return true;
        }


        /// <summary>
        /// Serve per impedire ad un pannello di annullare la propria dimensione
        /// Spesso i pannelli avevano dimensione zero sopratutto in fase di caricamento e probabilmente per l'inizializzazione dei controlli interni (bottoni ecc..) le cui dimensioni dipendevano dalla dimensione del pannello.
        /// Impostando un min ed un max size impedisco che il pannello vada in dimensioni fuori range.
        /// </summary>
        /// <param name="panel"></param>
        /// <param name="minSize"></param>
        /// <param name="maxSize"></param>
        private void ApplyPanelRestrictions(SplitPanel panel, System.Drawing.Size minSize, System.Drawing.Size maxSize)
        {
            // Both limits go on the SplitPanel's SizeInfo, which the splitter consults when it
            // resizes panes.
            panel.SizeInfo.MinimumSize = minSize;
            panel.SizeInfo.MaximumSize = maxSize;
        }

        


        /// <summary>
        /// Registers each launch button once: an options object that carries the button's text, the
        /// button and its operation enum goes into the dictionary, and a Click handler bound to
        /// that object is attached. The ContainsKey guard keeps a second call from adding a
        /// duplicate entry or a second handler. On a repeat call, though, the returned object is a
        /// new one that is not stored, so its testoHelp goes nowhere.
        /// </summary>
        private void InizializzaOperazioniBottoni()
        {
            COpzioniOperazione AggiungiOperazioneAListaOperazioniDisponibili(TMaxRadButton pulsante, OperazioniDisponibiliEnum pOperazione)
            {
                COpzioniOperazione opzioni = new COpzioniOperazione(pulsante.Text, pulsante, pOperazione);
                if (!_dictComandiLancioOperazioni.ContainsKey(pulsante.Name))
                {
                    _dictComandiLancioOperazioni.Add(pulsante.Name, opzioni);
                    // The lambda captures this button's opzioni, so operazione_Click receives the
                    // matching operation without any lookup.
                    pulsante.Click += (sender, e) => operazione_Click(sender, e, opzioni);
                }
                return opzioni;
                
            }
            // testoHelp is set on the object that was just stored in the dictionary, so it travels
            // with the registered operation.
            AggiungiOperazioneAListaOperazioniDisponibili(cmdCertificazioniAUT, OperazioniDisponibiliEnum.certificazioniAU).testoHelp = "Possibilità di scaricare da Agenzia delle Entrate i dati ed i pdf relativi alle certificazioni uniche";
            AggiungiOperazioneAListaOperazioniDisponibili(cmdScaricoFatture, OperazioniDisponibiliEnum.downloadFattureElettroniche).testoHelp = "Possibilità di scaricare da Agenzia delle Entrate le fatture elettroniche in formato xml/pdf.";
            AggiungiOperazioneAListaOperazioniDisponibili(cmdPrivacy, OperazioniDisponibiliEnum.privacy).testoHelp = "Servizio di preparazione e pubblicazione dell'Informativa sul trattamento dei dati personali..";
            
            AggiungiOperazioneAListaOperazioniDisponibili(cmdVerificaDurc, OperazioniDisponibiliEnum.verificaDurc).testoHelp = "Servizio per la richiesta ed il download dei Durc dei soggetti fiscali.";            
            AggiungiOperazioneAListaOperazioniDisponibili(cmdFileF24, OperazioniDisponibiliEnum.downloadTributiF24).testoHelp = "Possibilità di scaricare da Agenzia delle Entrate i dati relativi ai versamenti ed alle compensazioni f24.";


            AggiungiOperazioneAListaOperazioniDisponibili(cmdVMeet, OperazioniDisponibiliEnum.vmeet).testoHelp = "Possibilità di gestire in videoconferenza le assemblee condominiali.";
            AggiungiOperazioneAListaOperazioniDisponibili(cmdDuvri, OperazioniDisponibiliEnum.duvri).testoHelp = "Servizio pubblicazione Duvri-Dvr.";
            
            AggiungiOperazioneAListaOperazioniDisponibili(cmdAttivaDeleghe, OperazioniDisponibiliEnum.attivazioneDeleghe).testoHelp = "Possibilità di associare al proprio account fisconline uno o più soggetti fiscali in qualità di delegato.";
            AggiungiOperazioneAListaOperazioniDisponibili(cmdAssociazioneSoggetti, OperazioniDisponibiliEnum.attivazioneSoggettiFiscali).testoHelp = "Possibilità di associare al proprio account fisconline uno o più soggetti fiscali in qualità di incaricato.";
            AggiungiOperazioneAListaOperazioniDisponibili(cmdRilevatorePresenze, OperazioniDisponibiliEnum.rilevatorePresenze).testoHelp = "QRTIME è un nuovo sistema che consente a fornitori e collaboratori dell'amministratore di condominio di segnalare attivamente la propria presenza tutte le volte che si recano presso un edificio. ";

            AggiungiOperazioneAListaOperazioniDisponibili(cmdInvioTelematicoCU, OperazioniDisponibiliEnum.invioTelematicoCU).testoHelp = "Invio telematico CU.";
            AggiungiOperazioneAListaOperazioniDisponibili(cmdInvioTelematico770, OperazioniDisponibiliEnum.invioTelematico770).testoHelp = "Invio telematico 770.";
            AggiungiOperazioneAListaOperazioniDisponibili(cmdInvioLavoriStraordinari, OperazioniDisponibiliEnum.invioFileLavoriStraordinari).testoHelp = "Invio telematico File Lavori Straordinari.";
            AggiungiOperazioneAListaOperazioniDisponibili(cmdCedFiscale, OperazioniDisponibiliEnum.cedFiscale).testoHelp = "Invio telematico generiche pratiche fiscali.";
            AggiungiOperazioneAListaOperazioniDisponibili(cmdInvioModelloA56, OperazioniDisponibiliEnum.invioModelloA56).testoHelp = "Genera modulo AA5/6";

            AggiungiOperazioneAListaOperazioniDisponibili(cmdH24, OperazioniDisponibiliEnum.h24).testoHelp = "T-Phone: un sistema innovativo che consente all’amministratore di condominio una gestione più efficace ed efficiente delle chiamate telefoniche.";

            AggiungiOperazioneAListaOperazioniDisponibili(cmdPostalizzazione, OperazioniDisponibiliEnum.postalizzazione).testoHelp = "Possibilità di gestire la postalizzazione";

            AggiungiOperazioneAListaOperazioniDisponibili(cmdVerificaCatasto, OperazioniDisponibiliEnum.verificaCatasto).testoHelp = "Possibilità di effettuare verifiche catastali";
            AggiungiOperazioneAListaOperazioniDisponibili(cmdCed, OperazioniDisponibiliEnum.ced).testoHelp = "Invio richieste";
            AggiungiOperazioneAListaOperazioniDisponibili(cmdPEC, OperazioniDisponibiliEnum.pec).testoHelp = "Richiesta casella di posta elettronica certificata";

            AggiungiOperazioneAListaOperazioniDisponibili(cmdImportazioneDatiDaCLPC, OperazioniDisponibiliEnum.importaDatiDaCLPC).testoHelp = "Importazione dati da file telematico lavori straordinari. Genera file per la migrazione a gestionale Geco.";
            // This button and cmd770ToCsv are only made visible by CaricaConfigurazione when
            // EsisteProfiloCaf finds the matching profile.
            AggiungiOperazioneAListaOperazioniDisponibili(cmdDurcDaInail, OperazioniDisponibiliEnum.durcDaInail).testoHelp = "Importazione durc da Inail (Solo Nostro Caf)";
            AggiungiOperazioneAListaOperazioniDisponibili(cmd770ToCsv, OperazioniDisponibiliEnum.file770toCsv).testoHelp = "Conversione 770 in Csv  (Solo Nostro Caf)";
        }

        /// <summary>
        /// True when some profile has the fixed licence code and a codiceSegreto equal to the
        /// Base64-decoded CDefaultUserData.COD_SEG. A null settings object, or any exception while
        /// searching or decoding, gives false.
        /// </summary>
        public bool EsisteProfiloCaf()
        {
            try
            {
                if (settings == null) return false;
                return settings.lstProfili.FirstOrDefault(p => p.codice_licenza == "000640" && p.codiceSegreto == CUtility.Base64Decode(CDefaultUserData.COD_SEG)) != null;
            }
            catch (Exception)
            {
                return false;
            }
        }




        /// <summary>
        /// Does nothing when the button is not currently allowed or when the factory returns no
        /// operation. While the operation runs its button gets a red border, which the operation's
        /// Chiusura event removes. Only the cambiaPassword operation shows its result list here;
        /// for other operations the returned esito is not used.
        /// </summary>
        private async void operazione_Click(object sender, EventArgs e, COpzioniOperazione opzioni)
        {
            if (!opzioni.bottoneRiferimento.OperazioneConcessa) return;
            CLancioOperazioneBase operazione = CLancioOperazioneBase.IstanziaOperazione(opzioni.nomeOperazione, opzioni.operazione, null, settings, this);

            if (operazione != null)
            {
                // The handler is attached before Esegui starts, so closing the operation at any
                // point during the run removes the highlight.
                operazione.Chiusura += (o, a) => { SetOperazioneAttivaDisattiva(opzioni.bottoneRiferimento, false); };
                SetOperazioneAttivaDisattiva(opzioni.bottoneRiferimento, true);
                CEsitoOperazione esito = await operazione.Esegui();
                if (opzioni.operazione == OperazioniDisponibiliEnum.cambiaPassword)
                {
                    UcListaEsiti lista = new UcListaEsiti(this, OperazioniDisponibiliEnum.cambiaPassword, this);
                    await lista.MostraEsiti(esito);
                }
            }
        }





        private void panel_Expanded(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Recursive search, so the buttons inside the nested tlpBarraPulsantiAlto are found.
        /// cmdInterrompi lives in pnlBarraProgress and is in neither this list nor the launch list.
        /// </summary>
        private List<TMaxRadButton> getBottoniToolbar()
        {
            return CComuniStatiche.getControlliRicorsiva<TMaxRadButton>(pnlAlto.Controls);
        }

        /// <summary>
        /// All launch buttons in every collapsible group under pnlPulsantiLancio, including hidden
        /// ones.
        /// </summary>
        private List<TMaxRadButton> getBottoniOperazioni()
        {
            return CComuniStatiche.getControlliRicorsiva<TMaxRadButton>(pnlPulsantiLancio.Controls);
        }

        private List<RadCollapsiblePanel> getPannelliCollassabili()
        {
            return CComuniStatiche.getControlliRicorsiva<RadCollapsiblePanel>(pnlPulsantiLancio.Controls);
        }




        /// <summary>
        /// Only the buttons listed here get a hover tooltip; the texts are joined with
        /// Environment.NewLine so each shows on several lines.
        /// </summary>
        private void SetToolTips(ToolTip toolTip1)
        {
            toolTip1.SetToolTip(cmdAssociazioneSoggetti, @"Questa operazione aggiunge negli incarichi dell'utenza fisconline uno o più soggetti fiscali." + Environment.NewLine + @"(Corrisponde all'operazione che manualmente si effettua dal sito Agenzia delle Entrate tramite: " + Environment.NewLine + @"'Profilo Utente / Incarichi / Gestisci i tuoi incaricati / Come Rappresentante Legale')");
            toolTip1.SetToolTip(cmdScaricoFatture, @"Questa operazione scarica le fatture elettroniche" + Environment.NewLine + @"di uno o più soggetti fiscali di cui l'utente Fisconline è incaricato/gestore.");
            toolTip1.SetToolTip(cmdFileF24, @"Questa operazione scarica un file con i Versamenti/Rimborsi dei tributi F24 di uno o più soggetti fiscali" + Environment.NewLine + @"di cui l'utente Fisconline è incaricato." + Environment.NewLine + @"(Corrisponde all'operazione che manualmente si effettua dal sito Agenzia delle Entrate tramite: " + Environment.NewLine + @"'Casetto Fiscale / Consultazioni / Ricerche tributi F24 per data versamento')");
            toolTip1.SetToolTip(cmdAttivaDeleghe, @"Questa operazione, riservata ai soli consulenti/commercialisti," + Environment.NewLine + @"registra la propria utenza fisconline come delegato alla gestione del cassetto fiscale di uno o più soggetti fiscali.");

            toolTip1.SetToolTip(cmdCertificazioniAUT, @"Questa operazione scarica i dati delle certificazioni AU dei sostituti d'imposta");

            toolTip1.SetToolTip(cmdAreaRiservata, "Accedi alla tua area riservata");
            toolTip1.SetToolTip(cmdProfiliUtente, "Tramite questa funzione si accede alla configurazione dei profili utente");
            toolTip1.SetToolTip(cmdOpzioniAvanzate, "Tramite questa funzione si accede ad impostazioni avanzate che non dovrebbero essere modificate a meno di particolari esigenze e/o malfunzionamenti.");
            toolTip1.SetToolTip(cmdInterrompi, @"Cliccando su questo pulsante, quando un'operazione è in corso, è possibile interromperla senza attendere che sia completata" + Environment.NewLine + @"(Attenzione: in questo caso la navigazione in corso potrebbe segnalare errori di navigazione che comunque dovranno essere ignorati)");
            toolTip1.SetToolTip(cmdMostraBrowser, @"Cliccando su questo pulsante, quando un'operazione è in corso, è possibile visualizzare il browser per vedere cosa sta accadendo" + Environment.NewLine + @"(da utilizzarsi per verificare la correttezza delle operazioni e/o nei casi in cui si notano anomalie)");
        }


        /// <summary>
        /// Hands the clicked link text to Process.Start, so the shell decides which program opens
        /// it.
        /// </summary>
        private void TxtLog_LinkClicked(object sender, LinkClickedEventArgs e)
        {
            System.Diagnostics.Process.Start(e.LinkText);
        }


        /// <summary>
        /// An empty or null URL does nothing. Otherwise the user is told to register, and the
        /// browser starts navigating without this method waiting for it.
        /// </summary>
        public void ApriSitoConvenzioni(string pUrlSito)
        {
            if (!String.IsNullOrEmpty(pUrlSito))
            {
                CUtility.CaronteMessageBox("Compila il modulo di registrazione, al termine della registrazione otterrai tramite posta elettronica le credenziali necessarie per utilizzare il software", "Registrazione", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                MostraBrowser(pUrlSito);
            }
        }

        /// <summary>
        /// Acts only when there are no profiles. The spinner is hidden first so that it does not
        /// stay over the modal message and wizard. If the wizard returns a URL, the registration
        /// site is opened.
        /// </summary>
        private void CheckEsistenzaProfili()
        {
            if (settings.lstProfili.Count == 0)
            {
                MostraNascondiSpinner(false);
                CUtility.CaronteMessageBox("Non esistono profili utente configurati, inserire i dati di un nuovo profilo utente", "Creazione di un profilo", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

                FrmWizardProfilo frmWizardProfilo = new FrmWizardProfilo(this);
                frmWizardProfilo.ShowDialog();
                if (!String.IsNullOrEmpty(frmWizardProfilo.UrlDaAprire)) ApriSitoConvenzioni(frmWizardProfilo.UrlDaAprire);
                return;
            }
        }


        /// <summary>
        /// Disables controls and blocks the profile button for the whole load, and the finally
        /// block restores both whatever happens. A JSON migration runs first, then the
        /// configuration is read from LiteDB, and a null result becomes an empty CConfigurazione.
        /// The returned esito is always the initial ok one; failures are handled inside.
        /// </summary>
        public async Task<CEsitoOperazione> CaricaConfigurazione(bool pVerificaSeEsistonoProfili = true)

        {
            CEsitoOperazione esito = new CEsitoOperazione(EsitoOperazioneEnum.ok, TipoErroreEnum.nessuno);
            try
            {
                await Task.CompletedTask;
                this.AbilitaDisabilitaControlliInBaseAProfili(false);
                this.MostraNascondiSpinner(true, "Caricamento file configurazione...");
                this.cmdProfiliUtente.OperazioneConcessa = false;
                try
                {

                    CEsitoOperazione esitoMigrazione = CComuniStatiche.MigrazioneDaVersioneJSON();
                    // A failed migration is only shown to the user; loading from the database
                    // still goes ahead.
                    if (esitoMigrazione.esito != EsitoOperazioneEnum.ok) CUtility.CaronteMessageBox(esitoMigrazione);
                    settings = CLiteDB.CaricaConfigurazioneDaDB();
                    if (settings == null) settings = new CConfigurazione();
                }
                catch (Exception ex)
                {
                    // Logs through FinestraBrowser.logWriter, so the browser must already exist
                    // when this handler is reached.
                    this.FinestraBrowser.logWriter.LogWrite(String.Format("Errore imprevisto in CaricaConfigurazione: {0}", ex), LogGravitaEnum.MASSIMA);
                    // The backup name keeps only the configuration file's name plus a
                    // fourteen-digit yyyyMMddHHmmss stamp, with no folder, so File.Copy resolves
                    // it against the process's current directory.
                    String nomeFileBackup = $@"{Path.GetFileNameWithoutExtension(AppSettings<CConfigurazione>.PercorsoFileConfigurazione)}_backup_carontedb_{DateTime.Now.ToString("yyyyMMddHHmmss")}.db";
                    CUtility.CaronteMessageBox("La versione installata non è compatibile con il db di configurazione precedente. Verrà fatta una copia di backup del db di configurazione in: " + Environment.NewLine + Environment.NewLine + nomeFileBackup + Environment.NewLine + Environment.NewLine + "I profili utente dovranno essere ricreati.", "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    // The connection string is used directly as a file path. When that file is
                    // missing, nothing is copied or deleted and settings stays at its previous
                    // value.
                    if (File.Exists(CLiteDB.GetConnectionString()))
                    {
                        File.Copy(CLiteDB.GetConnectionString(), nomeFileBackup, true);
                        File.Delete(CLiteDB.GetConnectionString());
                        settings = new CConfigurazione();
                    }
                }

                // With the check on, an empty profile list opens the wizard. With it off, the
                // CAF-only import buttons are shown or hidden instead; only the CAF branch touches
                // cmdMostraBrowser.
                if (pVerificaSeEsistonoProfili) this.CheckEsistenzaProfili();
                else
                {
                    if (EsisteProfiloCaf())
                    {
                        cmdDurcDaInail.Visible = true;
                        cmd770ToCsv.Visible = true;
                        cmdMostraBrowser.Visible = true;
                    }
                    else
                    {
                        cmdDurcDaInail.Visible = false;
                        cmd770ToCsv.Visible = false;                                                   
                    }
                }
            }
            finally
            {
                this.MostraNascondiSpinner(false, "");
                this.cmdProfiliUtente.OperazioneConcessa = true;
                this.AbilitaDisabilitaControlliInBaseAProfili(true);
            }            
            return esito;
        }

        /// <summary>
        /// Runs once the window first appears. It maximizes the window, hides the log, opens the
        /// theme's news page and fixes the pane sizes. It then shows the new subjects found while
        /// loading licences, refreshes button licensing, starts the wizard when there are no
        /// profiles and hides buttons for the brand. The finally block hides the log even if
        /// opening the news page throws.
        /// </summary>
        private async void FrmIniziale_Shown(object sender, EventArgs e)
        {
            try
            {
                this.WindowState = FormWindowState.Maximized;
                AbilitaDisabilitaPanelLog(false);
                if (AppCaronte.Session.tema != null) CComuniStatiche.ApriUrlNotizia(AppCaronte.Session.tema.url_notizie, this, this);
            }
            finally
            {
                AbilitaDisabilitaPanelLog(false);
            }

            this.radSplitContainerAreaLavoro.SplitPanels[0].SizeInfo.SizeMode = Telerik.WinControls.UI.Docking.SplitPanelSizeMode.Auto;
            this.splitPanelBottoni.SizeInfo.SizeMode = Telerik.WinControls.UI.Docking.SplitPanelSizeMode.Absolute;
            // Fixes the launch-button pane at 460 pixels wide, just above the 457 minimum set in
            // Inizializzazioni; the 150 height is not used by a side-by-side pane.
            this.splitPanelBottoni.SizeInfo.AbsoluteSize = new Size(460, 150);
            // Area riservata is only usable when licence management is active for the session.
            cmdAreaRiservata.OperazioneConcessa = AppCaronte.Session.attivaGestioneLicenze;
            
            // datoAggiuntivo is the list that CaricaDatiLicenza stored; any other type fails the
            // 'as' cast and is skipped.
            if (this.esitoCaricaDatiLicenza.esito == EsitoOperazioneEnum.ok && this.esitoCaricaDatiLicenza.datoAggiuntivo != null)
            {
                var nuoviSoggetti = esitoCaricaDatiLicenza.datoAggiuntivo as List<CSoggettoFiscale>;
                if (nuoviSoggetti != null && nuoviSoggetti.Count() > 0)
                {
                    CUtility.CaronteMessageBox("Sono stati trovati " + nuoviSoggetti.Count().ToString() + " nuovi soggetti fiscali associati ai profili utente.", "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    UcListaSoggettiFiscali lista = new UcListaSoggettiFiscali(this, OperazioniDisponibiliEnum.nonDefinito, this) { AttivaSelezione = false, MostraSoloUltimiAggiunti = true, listaSoggettiUltimiAggiunti = nuoviSoggetti, listaProfili = AppCaronte.Session.settings.lstProfili };
                    await lista.MostraForm();
                    // Saved because the list dialog may have changed the new subjects.
                    this.SalvaConfigurazione();
                } 
            }

            this.AbilitaDisabilitaControlliInBaseAProfili(true);
            this.CheckEsistenzaProfili();
            this.MostraDialogoProfiliConPasswordScaduta();
            NascondiBottoniPerBrand();
        }

        /// <summary>
        /// Acts only for EnumBrandSoftware.Gartevia. Whole groups and single buttons are hidden,
        /// and Postalizzazione is moved into T-Phone's place so the first row has no gap. Toolbar
        /// buttons are removed through MostraNascondiBottoneBarraAlto, which also shifts the
        /// following columns left.
        /// </summary>
        public void NascondiBottoniPerBrand()
        {
            if (AppCaronte.Session.Brand == EnumBrandSoftware.Gartevia)
            {
                cpnlCommercialisti.Visible = false;
                cpnlFiscali.Visible = false;
                cmdH24.Visible = false;
                cmdPostalizzazione.Location = cmdH24.Location;
                cmdVerificaCatasto.Visible = false;
                cmdCed.Visible = false;
                cmdPEC.Visible = false;
                MostraNascondiBottoneBarraAlto(cmdEseguiAssistenzaRemota, false);
                MostraNascondiBottoneBarraAlto(this.cmdCambiaPassword, false);
                MostraNascondiBottoneBarraAlto(this.cmdDownloadSoftware, false);
            }


        }





        /// <summary>
        /// Creates the browser if needed and initialises it, then loads the tax agency portal home
        /// page as a first navigation. A navigation that does not finish in the 30-unit limit does
        /// not change the esito here.
        /// </summary>
        public async Task<CEsitoOperazione> InizializzaWebBrowser()
        {
            CEsitoOperazione esito = new CEsitoOperazione(EsitoOperazioneEnum.ok, TipoErroreEnum.nessuno);
            try
            {
                IstanziaBrowser();
                // An initialisation failure returns a new error esito. Exceptions are logged in
                // debug mode and return an error esito.
                if (!(await this.FinestraBrowser.InizializzaWebBrowser()).IsOk) return new CEsitoOperazione(EsitoOperazioneEnum.errore, TipoErroreEnum.nessuno);
                await this.FinestraBrowser.NavigaEAttendiPagina("https://portale.agenziaentrate.gov.it/PortaleWeb/home", 30);
            }
            catch (Exception ex)
            {
                if (CIstanzaScraping.modalitaDebug) this.Logga(String.Format("Errore imprevisto in InizializzaWebBrowser. Dettaglio errore: {0}", ex), Color.Red);
                esito.AssegnaEsitoDaEccezione(ex, "InizializzaWebBrowser");
            }
            return esito;
        }

        /// <summary>
        /// Returns null when there are no profiles. With exactly one profile, that profile is
        /// returned only if both its licence code and licence password are set. With two or more, a
        /// single-choice picker opens, and the first choice is returned only if it has those two
        /// values. For example, with one profile lacking password_licenza the result is null and no
        /// picker appears.
        /// </summary>
        public async Task<CConfigurazioneProfiloCaronte> GetProfiloLicenziato(object? pPadre, OperazioniDisponibiliEnum pOperazione = OperazioniDisponibiliEnum.nonDefinito, String pTitolo = "", String pSottoTitolo = "")
        {
            CConfigurazioneProfiloCaronte risultato = null;
            if (AppCaronte.Session.settings?.lstProfili.Count > 0)
            {                              
                if (AppCaronte.Session.settings.lstProfili.Count == 1)
                {
                    var profiloLicenziato = AppCaronte.Session.settings.lstProfili.FirstOrDefault(x => !string.IsNullOrEmpty(x.codice_licenza) && !string.IsNullOrEmpty(x.password_licenza));
                    risultato = profiloLicenziato;
                }
                else
                {
                    UcSceltaProfili uc = new UcSceltaProfili(AppCaronte.Session.settings.lstProfili, this, pOperazione, pPadre) { SceltaUnicoElemento = true, AcquistaServiziVisibile = false };
                    var lista = await uc.MostraForm(pOperazione, pTitolo, pSottoTitolo);
                    if (lista.Count > 0)
                    {
                        var profilo = lista[0];
                        if (profilo != null && !String.IsNullOrEmpty(profilo.codice_licenza) && !String.IsNullOrEmpty(profilo.password_licenza)) risultato = profilo;
                    }
                }
            }
            return risultato;
        }




        /// <summary>
        /// Running operations get a red 3-pixel border on their button; turning it off only hides
        /// the border element, so colour and width stay set for the next run.
        /// </summary>
        private void SetOperazioneAttivaDisattiva(RadButton pBottoneOperazione, bool pAttiva)
        {
            if (pAttiva)
            {
                pBottoneOperazione.ButtonElement.BorderElement.ForeColor = Color.Red;
                pBottoneOperazione.ButtonElement.BorderElement.Width = 3;
                pBottoneOperazione.ButtonElement.BorderElement.Visibility = ElementVisibility.Visible;
            }
            else
            {
                pBottoneOperazione.ButtonElement.BorderElement.Visibility = Telerik.WinControls.ElementVisibility.Hidden;
            }
        }


        /// <summary>
        /// Controls are disabled and the profile button blocked while licence data loads, and the
        /// finally block restores them. On success datoAggiuntivo holds the newly found subjects,
        /// which FrmIniziale_Shown later reads through esitoCaricaDatiLicenza. Exceptions become an
        /// error esito instead of propagating.
        /// </summary>
        public async Task<CEsitoOperazione> CaricaDatiLicenza()
        {

            CEsitoOperazione esito = new CEsitoOperazione(EsitoOperazioneEnum.ok, TipoErroreEnum.nessuno);
            this.AbilitaDisabilitaControlliInBaseAProfili(false);
            try
            {                
                this.cmdProfiliUtente.OperazioneConcessa = false;

                List<CSoggettoFiscale> nuoviSoggetti = await AppCaronte.Session.settings.CaricaDatiLicenza();
                esito.datoAggiuntivo = nuoviSoggetti;
            }
            catch (Exception ex)
            {
                esito.AssegnaEsitoDaEccezione(ex);
            }
            finally
            {
                this.cmdProfiliUtente.OperazioneConcessa = true;
                this.AbilitaDisabilitaControlliInBaseAProfili(true);
            }
            return esito;
        }

        /// <summary>
        /// Controlla la scadenza password dei profili utente
        /// </summary>
        /// <returns></returns>
        public async Task<CEsitoOperazione> VerificaScadenzaPassword()
        {
            // Works on the shared session configuration, so the updated expiry dates and check
            // time reach everyone that reads settings.
            CConfigurazione config = AppCaronte.Session.settings;
            CEsitoOperazione esito = new CEsitoOperazione(EsitoOperazioneEnum.ok, TipoErroreEnum.nessuno);
            try
            {
                // ci sono situazioni in cui la password non viene verificata per sottrarre tempo (ad esempio modalità_no_telemaco)
                // in tali casi la dataora_scadenza_password rimane vuota/minimumDate.
                if (config.UltimaDataVerificaPassword == DateTime.MinValue) config.UltimaDataVerificaPassword = DateTime.Now.AddDays(-100);
                var dataDaVerificare = config.UltimaDataVerificaPassword;
                // Checks at most every three whole days. TimeSpan.Days drops the remainder, so 2
                // days and 23 hours gives 2 and returns early. A first run, where the line above
                // set the date to 100 days ago, always goes on. The early return still runs the
                // finally block and saves.
                if (DateTime.Now.Subtract(config.UltimaDataVerificaPassword).Days < 3) return esito;
                foreach (var profilo in config.lstProfili)
                {
                    // Only profiles that log in with user, password and PIN can be checked; SPID
                    // profiles and incomplete ones are skipped.
                    if (!profilo.usa_SPID && !string.IsNullOrEmpty(profilo.utente) && !string.IsNullOrEmpty(profilo.password) && !string.IsNullOrEmpty(profilo.pin))
                    {
                        // Each check is a full browser login, and VerificaCredenziali replaces
                        // cancellationTokenSource for every profile, so Interrompi cancels only
                        // the profile currently being checked.
                        var esitoScadenza = await this.VerificaCredenziali(profilo.utente, profilo.password, profilo.pin, TipoLoginEnum.nessunoSpid, true);
                        if (esitoScadenza.IsOk && esitoScadenza.datoAggiuntivo is DateTime)
                        {
                            DateTime dataScadenzaPassword = (DateTime)esitoScadenza.datoAggiuntivo;
                            // A MinValue expiry means none could be read, so the stored date is
                            // left as it was.
                            if (dataScadenzaPassword != DateTime.MinValue) profilo.dataora_scadenza_password = dataScadenzaPassword;                            
                        }                        
                    }
                }
                // The check time advances only when the loop finishes; after an exception the next
                // call tries again, although the finally block still saves.
                config.UltimaDataVerificaPassword = DateTime.Now;
            }
            catch (Exception ex)
            {
                esito.AssegnaEsitoDaEccezione(ex, "Verifica scadenza password");
            }
            finally
            {
                SalvaConfigurazione();
            }                       
            return esito;
        }

        private async void MostraDialogoProfiliConPasswordScaduta()
        {
            await Task.CompletedTask;
        }

        /// <summary>
        /// Saving goes through CComuniStatiche, which works on the session configuration rather
        /// than on this form.
        /// </summary>
        public void SalvaConfigurazione()
        {
            CComuniStatiche.SalvaConfigurazione();
        }


        /// <summary>
        /// Passes the current token source, which may be null if nothing has run yet, to the
        /// shutdown helper, and always lets the form close.
        /// </summary>
        private void FrmIniziale_FormClosing(Object sender, FormClosingEventArgs e)
        {
            CComuniStatiche.TerminaApplicazioneEThreads(this.cancellationTokenSource);
            e.Cancel = false;
        }

        /// <summary>
        /// Runs on Load: checks for a new version, runs database migrations from the stored schema
        /// version to the application version, then applies the theme. settings must already be
        /// loaded at this point, since versioneDB is read without a null check.
        /// </summary>
        private void FrmIniziale_Load(object sender, EventArgs e)
        {
            CComuniStatiche.ControllaNuovaVersioneDisponibile();

            CGestoreMigrations gestoremigrations = new CGestoreMigrations(this);
            gestoremigrations.EseguiMigration(settings.versioneDB, AppCaronte.getVersioneApplicazione().ToString());

            // Runs after the migrations, so the theme is applied to a form whose data is already
            // up to date.
            ApplicaTemaGrafico();
        }

        /// <summary>
        /// The theme configures the form first; the code then sets logos, colours and footer texts
        /// from the same theme. In debug mode a missing theme only shows a warning and returns,
        /// skipping the toolbar borders. Outside debug mode a missing theme skips the
        /// theme-specific block and still reaches the border loop.
        /// </summary>
        public void ApplicaTemaGrafico()
        {
            AppCaronte.Session.tema?.ConfigurazioneGrafica(this, null);
            var tema = AppCaronte.Session.tema;

            if (CIstanzaScraping.modalitaDebug && tema == null)
            {
                CUtility.CaronteMessageBox("Attenzione! Non è stato possibile caricare il tema grafico", "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            
            if (tema != null)
            {
                picLogo.BackColor = System.Drawing.Color.Transparent;
                AppCaronte.Session.CaricaPictureBox(picLogo, "LogoProdotto");

                // The left footer picture is collapsed, so only the theme's text label shows
                // there.
                this.picLogoCopyRight.PictureBoxElement.Visibility = ElementVisibility.Collapsed;
                AppCaronte.Session.CaricaPictureBox(this.picLogoDistributore, "LogoBassoDestra");

                // Barra alto
                this.pnlAlto.PanelElement.PanelFill.NumberOfColors = 1;
                // NumberOfColors was set to 1 on the line above, so the panel fill draws this
                // single colour instead of a gradient.
                this.pnlAlto.PanelElement.PanelFill.BackColor = AppCaronte.Session.tema.ColoreScuro;

                // Barra pulsanti
                this.pnlPulsantiLancio.BackColor = AppCaronte.Session.tema.ColoreChiaro3;

                // Barra PrgBar
                this.prgProgressBar.BackColor = AppCaronte.Session.tema.ColoreChiaro2;

                // Barra Spiegazione
                this.pnlSpiegazioni.BackColor = tema.ColoreChiaro3;

                // Each footer label is hidden when its theme text is empty, so no empty space is
                // left for it.
                lblCopyRightCaronte.Text = tema.testo_logo_basso_sinistra;
                lblDistributore.Text = tema.testo_logo_basso_destra;
                lblCopyRightCaronte.Visible = !(String.IsNullOrEmpty(lblCopyRightCaronte.Text));
                lblDistributore.Visible = !(String.IsNullOrEmpty(lblDistributore.Text));

                // The Interrompi icon is stretched to a fixed 36x36 and centred, independent of
                // the image's own size.
                cmdInterrompi.ButtonElement.ImagePrimitive.AutoSize = false;
                cmdInterrompi.ButtonElement.ImagePrimitive.StretchHorizontally = true;
                cmdInterrompi.ButtonElement.ImagePrimitive.StretchVertically = true;
                cmdInterrompi.ButtonElement.ImagePrimitive.ImageLayout = System.Windows.Forms.ImageLayout.Stretch;
                cmdInterrompi.ButtonElement.ImagePrimitive.Alignment = System.Drawing.ContentAlignment.MiddleCenter; // Allinea l'immagine al centro
                cmdInterrompi.ButtonElement.ImagePrimitive.Size = new Size(36, 36); // Imposta le dimensioni desiderate
                cmdInterrompi.SetAllineamentoImmagine(ContentAlignment.MiddleCenter);
            }



            // Gives every toolbar button its white right-hand separator.
            foreach (RadButton bottone in bottoniToolBar)
            {
                ImpostaBordoBiancoBottoniToolbar(bottone);
            }
        }


        /// <summary>
        /// Only the right border is drawn, 4 pixels white, and the other three sides have zero
        /// width, so neighbouring toolbar buttons look divided by white bars. The border is drawn
        /// independently of the parent shape. The text colour comes from an HTML colour string in
        /// the theme, for example "#FFFFFF", when one is set.
        /// </summary>
        private void ImpostaBordoBiancoBottoniToolbar(RadButton pBottone)
        {
            pBottone.ButtonElement.BorderElement.PaintUsingParentShape = false;
            pBottone.ButtonElement.ShowBorder = true;
            pBottone.ButtonElement.BorderElement.BoxStyle = BorderBoxStyle.FourBorders;
            pBottone.ButtonElement.BorderElement.TopWidth = 0;
            pBottone.ButtonElement.BorderElement.BottomWidth = 0;
            pBottone.ButtonElement.BorderElement.LeftWidth = 0;
            pBottone.ButtonElement.BorderElement.RightColor = Color.White;
            pBottone.ButtonElement.BorderElement.RightWidth = 4;
            pBottone.Cursor = System.Windows.Forms.Cursors.Hand;
            if (!string.IsNullOrEmpty(AppCaronte.Session.tema.colore_testo_toolbar_alto)) pBottone.ForeColor = ColorTranslator.FromHtml(AppCaronte.Session.tema.colore_testo_toolbar_alto);
        }


        /// <summary>
        /// True marks an operation as running: Interrompi becomes usable, and Info, Gestionale and
        /// Area riservata are blocked. False restores the opposite.
        /// </summary>
        public void AbilitaDisabilitaComandoInterrompi(bool pAbilita)
        {
            this.cmdInterrompi.OperazioneConcessa = pAbilita;
            this.cmdAbout.OperazioneConcessa = !pAbilita;
            this.cmdDownloadSoftware.OperazioneConcessa = !pAbilita;
            this.cmdAreaRiservata.OperazioneConcessa = !pAbilita;
        }


        /// <summary>
        /// Sets the same state on every toolbar and launch button found recursively, visible or
        /// not.
        /// </summary>
        public void AbilitaDisabilitaComandiInterfaccia(bool pAbilita)
        {
            foreach (TMaxRadButton radbutton in getBottoniToolbar())
            {
                radbutton.OperazioneConcessa = pAbilita;

                // Con un tema attivo, per questo brand il testo della toolbar è bianco
                if (AppCaronte.Session.tema != null && AppCaronte.Session.Brand == EnumBrandSoftware.Gartevia)
                {
                    // Set again on every call, so a theme that resets the colour is overridden
                    // each time buttons are re-enabled.
                    radbutton.ButtonElement.ForeColor = Color.White;
                }
            }
            foreach (TMaxRadButton radbutton in getBottoniOperazioni())
            {
                radbutton.OperazioneConcessa = pAbilita;
            }
        }



        /// <summary>
        /// Has three outcomes. With no profiles, every launch button is disallowed, whatever
        /// pAbilita says. With pForza, every launch button takes pAbilita. Otherwise pAbilita has
        /// no effect: every launch button is allowed, and its operazioneLicenziata is set from the
        /// operations the profiles' licences grant.
        /// </summary>
        public void AbilitaDisabilitaControlliInBaseAProfili(bool pAbilita, bool pForza = false)
        {
            if (settings == null || settings.lstProfili.Count == 0)
            {
                foreach (TMaxRadButton radbutton in getBottoniOperazioni())
                {
                    radbutton.OperazioneConcessa = false;
                }
            }
            else
            {
                if (pForza)
                {
                    foreach (TMaxRadButton radbutton in getBottoniOperazioni())
                    {
                        radbutton.OperazioneConcessa = pAbilita;
                    }
                }
                else
                {
                    var lstOperazioniLicenziate = CGestoreLicenze.GetOperazioniConsentite(settings.lstProfili);

                    foreach (TMaxRadButton radbutton in getBottoniOperazioni())
                    {
                        radbutton.OperazioneConcessa = true;
                        // The indexer requires every launch button to be registered under its
                        // Name.
                        var opzioni = _dictComandiLancioOperazioni[radbutton.Name];
                        // Licensing is kept separate from enabling: the button stays clickable,
                        // and the operation itself can react to a missing licence.
                        opzioni.operazioneLicenziata = lstOperazioniLicenziate.Contains(opzioni.operazione);
                        
                    }
                }
            }
            // Certificazioni AU is marked licensed after every branch, including the no-profile
            // case.
            _dictComandiLancioOperazioni[cmdCertificazioniAUT.Name].operazioneLicenziata = true;
        }





        /// <summary>
        /// An existing browser is just shown where it is; a new one is sent to the tax agency
        /// portal home page.
        /// </summary>
        private async void cmdMostraBrowser_Click(object sender, EventArgs e)
        {
            if (FinestraBrowser != null)
            {
                await MostraBrowser("");
            }
            else
            {
                await MostraBrowser("https://portale.agenziaentrate.gov.it/PortaleWeb/home");
            }
        }

        /// <summary>
        /// IstanziaBrowser only awaits a completed task, so it has finished before the next line
        /// and FinestraBrowser is set. An empty URL only shows the window without navigating.
        /// </summary>
        public async Task MostraBrowser(string pUrl = "")
        {
            this.IstanziaBrowser();
            if (this.FinestraBrowser != null)
            {
                this.FinestraBrowser.MostraFinestraBrowser();
            }
            if (!String.IsNullOrEmpty(pUrl))
            {
                await this.FinestraBrowser.NavigaEAttendiPagina(pUrl, 30);
            }
        }

        /// <summary>
        /// Both parameters are ignored: Mostra browser depends on IsComandoMostraBrowserVisibile
        /// and Debug on the debug flag.
        /// </summary>
        public void AbilitaDisabilitaMostraBrowserInBaseAProfilo(CConfigurazioneProfiloCaronte pProfilo, bool pAbilitaDisabilita)
        {
            this.cmdMostraBrowser.Visible = IsComandoMostraBrowserVisibile();
            this.cmdDebug.Visible = CIstanzaScraping.modalitaDebug;
        }

        /// <summary>
        /// Lets code outside the form pump pending window messages through the interface.
        /// </summary>
        public void DoEvents()
        {
            Application.DoEvents();
        }

        /// <summary>
        /// Uses the operation's NomeOperazione as the text shown in the bar.
        /// </summary>
        public void InizializzaProgressoElaborazione(CLancioOperazioneBase pOperazione)
        {
            InizializzaProgressoElaborazione(pOperazione.NomeOperazione);
        }

        /// <summary>
        /// Clears the bar first, so a new operation never starts from the previous percentage; the
        /// text reads "Elaborazione &lt;nome&gt; in corso...".
        /// </summary>
        public void InizializzaProgressoElaborazione(string pNomeOperazione)
        {
            ResettaProgressoElaborazione();
            this.prgProgressBar.Text = "Elaborazione " + pNomeOperazione + " in corso...";

        }
        /// <summary>
        /// Writes nothing outside debug mode. Invoke runs Logga on the UI thread and blocks the
        /// caller until it is done, so this can be called from background threads.
        /// </summary>
        private void LoggaDebug(String pTesto)
        {
            if (CIstanzaScraping.modalitaDebug) this.Invoke((MethodInvoker)(() => { this.Logga(pTesto, Color.Red); }));
        }

        /// <summary>
        /// Sends a profile's subjects to the CRM only when the profile is set, is of type
        /// amministratore and is licensed and not in demo; each refusal returns the initial error
        /// esito. After a successful send, TMaxLab users see the quote notice, and the subjects are
        /// stamped with the time of this call. Ok is returned only on that full path.
        /// </summary>
        public async Task<CEsitoOperazione> InviaSoggettiACrm(CConfigurazioneProfiloCaronte profilo, IProgress<CProgressoElaborazione>? progress = null)
        {
            // esito starts as an error; only a completed send sets it to ok.
            CEsitoOperazione esito = new CEsitoOperazione() { codiceErrore = TipoErroreEnum.nessuno, esito = EsitoOperazioneEnum.errore, descrizione = "" };
            // Taken before the file is built, so an edit made while the send is running has a
            // later modification time and is included next time.
            DateTime dataInvioCrm = DateTime.Now;

            List<CConfigurazioneProfiloCaronte> profiliDaImpostareComeInviati = new List<CConfigurazioneProfiloCaronte>();
            if (profilo == null)
            {
                LoggaDebug("Errore in 'InviaSoggettiACrm', il profilo non è stato specificato, non saranno inviati i soggetti fiscali al crm");
                return esito;
            }
            if (profilo.tipologiaUtenzaEnum != TipologiaUtenza_Enum.amministratore)
            {
                this.Logga("In 'InviaSoggettiACrm', il profilo non è di tipo Amministratore di condominio, perciò non saranno inviati i soggetti fiscali al crm", Color.BlueViolet);
                return esito;
            }
            // A profile without a licence manager or licence credentials gets the same demo
            // message as a real demo profile.
            if (profilo.gestoreLicenza == null ||
                String.IsNullOrEmpty(profilo.codice_licenza) ||
                String.IsNullOrEmpty(profilo.password_licenza) ||
                profilo.demo
                )
            {
                CUtility.CaronteMessageBox("I soggetti non saranno inviati in quanto il profilo utente '" + profilo.nome + "' è in modalità 'Demo'.", "Invio soggetti a Crm", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return esito;
            }


            var esitoGenerazione = GenerazioneFileXml(profilo);
            if (esitoGenerazione.esito != EsitoOperazioneEnum.ok)
            {
                esito.esito = EsitoOperazioneEnum.errore;
                esito.descrizione = "Errore durante la generazione del file xml per il profilo " + profilo.nome + ": " + esitoGenerazione.descrizione;
                LoggaDebug(esito.descrizione);
                return esito;
            }

            // A missing path means no subject needed sending; the method returns the initial error
            // esito without logging anything.
            if (esitoGenerazione.datoAggiuntivo == null) return esito;
            String percorsoFileXml = esitoGenerazione.datoAggiuntivo as String;
            if (percorsoFileXml == null) return esito;

            var esitoInvio = await AppCaronte.Session.GestoreComunicazioni.InviaSoggettiFiscali(profilo.codice_licenza, profilo.password_licenza, percorsoFileXml);
            if (!esitoInvio.IsOk)
            {
                esito.esito = EsitoOperazioneEnum.errore;
                esito.descrizione = "Errore durante l'invio dei soggetti fiscali al CRM per il profilo '" + profilo.nome + "' - '" + esitoInvio.descrizione + "'";
                LoggaDebug(esito.descrizione);
                return esito;
            }

            profiliDaImpostareComeInviati.Add(profilo);

            // The notice runs before ImpostaCondominiComeInviati clears nuovo_soggetto, so it can
            // still list the subjects that were just sent as new.
            if (AppCaronte.Session.Brand == EnumBrandSoftware.TMaxLab)
            {
                await MostraNotificaPreventivi(profilo);
            }

            // Rende il profilo non più nuovo
            ImpostaCondominiComeInviati(profilo, dataInvioCrm);

            // Only now does the esito become ok, after a successful send and the stamping.
            esito.esito = EsitoOperazioneEnum.ok;
            return esito;
        }

        /// <summary>
        /// Lists the profile's subjects still flagged nuovo_soggetto; if there are none, nothing is
        /// shown. When the user answers yes the personal area opens so the quotes can be accepted.
        /// Exceptions become an error esito.
        /// </summary>
        private async Task<CEsitoOperazione> MostraNotificaPreventivi(CConfigurazioneProfiloCaronte profilo)
        {
            CEsitoOperazione risultato = new CEsitoOperazione(EsitoOperazioneEnum.ok, TipoErroreEnum.nessuno);
            try
            {
                // Fa vedere il messagebox con i nuovi soggetti
                List<CSoggettoFiscale> nuoviSoggetti = profilo.GetListaSoggettiFiscali().Where(c => c.nuovo_soggetto).ToList();
                // More than 10 new subjects are cut to the first 10. For example, 13 gives ten
                // address lines followed by "+ altri 3 soggetti".
                int numSoggettiNuovi = nuoviSoggetti.Count;
                if (numSoggettiNuovi > 0)
                {
                    String elencoSoggetti = "";
                    if (numSoggettiNuovi > 10)
                    {
                        elencoSoggetti = string.Join(Environment.NewLine, nuoviSoggetti.Take(10).Select(c => c.GetNomeCompletoDiIndirizzo()));
                        elencoSoggetti = elencoSoggetti + Environment.NewLine + $"+ altri {(numSoggettiNuovi - 10).ToString()} soggetti";
                    }
                    else
                    {
                        elencoSoggetti = string.Join(Environment.NewLine, nuoviSoggetti.Select(c => c.GetNomeCompletoDiIndirizzo()));
                    }


                    var messaggioMostraPreventivi = $"Sono stati inseriti nuovi soggetti e trasmessi al portale licenze:\n\n{elencoSoggetti}\n\nPer questi soggetti sono stati creati preventivi di attivazione per i servizi necessari.\nE' necessario accettare i preventivi per attivare i servizi necessari.\n\nSi desidera aprire l'area personale per mostrare i preventivi ?";
                    if (CUtility.CaronteMessageBox(messaggioMostraPreventivi, "Mostra preventivi", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == true)
                    {
                        await ApriAreaPersonale(profilo);
                    }
                }
            }
            catch (Exception ex)
            {
                risultato.AssegnaEsitoDaEccezione(ex);
            }

            return risultato;
        }

        /// <summary>
        /// For each administered condominium, records the CRM send time and clears nuovo_soggetto,
        /// except those skipped by the rule below. An empty list returns ok at once, and an
        /// exception turns the esito into an error with the details.
        /// </summary>
        private CEsitoOperazione ImpostaCondominiComeInviati(CConfigurazioneProfiloCaronte profilo, DateTime pDataOraInvioCrm)
        {
            CEsitoOperazione esito = new CEsitoOperazione() { codiceErrore = TipoErroreEnum.nessuno, esito = EsitoOperazioneEnum.ok, descrizione = "" };

            try
            {
                List<CSoggettoFiscale> listaCondomini = profilo.listaCondominiAmministrati;
                if (listaCondomini.Count == 0) return esito;

                foreach (CSoggettoFiscale condominio in listaCondomini)
                {
                    // Già inviato e non più modificato dopo l'ultimo invio: non va aggiornato
                    if (condominio.dataora_ultimo_invio_crm != null
                        && !(condominio.dataora_ultima_modifica != null
                        && condominio.dataora_ultima_modifica > condominio.dataora_ultimo_invio_crm))
                    {
                        // For example, last send at 10:00 with a modification at 11:00 is stamped
                        // again; last send at 10:00 with no modification, or with a modification
                        // at 09:00 or exactly 10:00, is skipped.
                        continue;
                    }

                    condominio.dataora_ultimo_invio_crm = pDataOraInvioCrm;
                    condominio.nuovo_soggetto = false;
                }
            }
            catch (Exception ex)
            {
                esito.esito = EsitoOperazioneEnum.errore;
                esito.descrizione = $"Errore imprevisto durante ImpostaCondominiComeInviati ({ex})";
            }

            return esito;
        }

        /// <summary>
        /// Always marshals through Invoke, so it can be called from any thread, and it logs in
        /// black.
        /// </summary>
        private void Logga(String pTesto)
        {
            this.Invoke((MethodInvoker)(() => {
                this.Logga(pTesto, Color.Black);
            }));
        }
        /// <summary>
        /// Builds an XML list with the profile's licence code, licence password and billing name,
        /// plus the subjects that must be sent, and writes it to a file. The file path is returned
        /// in datoAggiuntivo. Subjects whose last modification is strictly earlier than their last
        /// CRM send are left out. Equal times are included here, though ImpostaCondominiComeInviati
        /// skips them.
        /// </summary>
        private CEsitoOperazione GenerazioneFileXml(CConfigurazioneProfiloCaronte profilo, bool pDettaglioCondomini = true)
        {
            CEsitoOperazione esito = new CEsitoOperazione() { codiceErrore = TipoErroreEnum.nessuno, esito = EsitoOperazioneEnum.ok, descrizione = "" };
            try
            {
                AttivazioneLicenzeXML elencoCondomini = new AttivazioneLicenzeXML();
                elencoCondomini.licenza = new LicenzaXML();
                elencoCondomini.licenza.codice = profilo.gestoreLicenza.codiceLicenza;
                elencoCondomini.licenza.password = profilo.gestoreLicenza.passwordLicenza;
                elencoCondomini.licenza.ragionesociale = profilo.ragsoc_fatturazione;

                if (pDettaglioCondomini)
                {
                    List<CSoggettoFiscale> condomini = profilo.GetListaSoggettiFiscali(true);
                    // No subjects gives an ok esito with no path, which InviaSoggettiACrm reads as
                    // nothing to send.
                    if (condomini.Count == 0) return esito;
                    foreach (var condominio in condomini)
                    {
                        // A logically deleted subject is still sent, but marked inactive, so the
                        // CRM learns of the deletion.
                        if (condominio.eliminato_logicamente) condominio.attivo = false;
                        // A missing modification time is replaced by a fixed early date, so the
                        // comparisons below always have a value to compare.
                        if (condominio.dataora_ultima_modifica == null) condominio.dataora_ultima_modifica = new DateTime(1900, 1, 1);
                        // A subject that was never sent is flagged new, and that flag is what
                        // MostraNotificaPreventivi lists later.
                        if ((condominio.dataora_ultimo_invio_crm == null) || (condominio.dataora_ultima_modifica == null)) condominio.nuovo_soggetto = true;
                        if ((condominio.dataora_ultimo_invio_crm != null) && (condominio.dataora_ultima_modifica != null) && (condominio.dataora_ultima_modifica < condominio.dataora_ultimo_invio_crm))
                        {
                            // Scarta il soggetto non utilizzato (in quanto non più modificato)
                            this.Logga("Scarto il soggetto " + condominio.cf_piva + " - " + condominio.nome);
                            // For example, modified at 09:00 and last sent at 10:00 means nothing
                            // changed since the send, so the subject is skipped.
                            continue;
                        }

                        if (CIstanzaScraping.modalitaDebug) this.Logga("Invio al crm il soggetto " + condominio.GetNomeCompletoDiIndirizzo());
                        elencoCondomini.condomini.Add(condominio);
                    }
                }



                // The file is written only when at least one subject qualified. It lives in the
                // InvioSoggettiACrm folder under the user folder, is named lista_condomini_ plus
                // the licence code, and is deleted and rewritten on every call.
                if (elencoCondomini.condomini.Count > 0)
                {
                    System.Xml.Serialization.XmlSerializer xmlSerializer = new System.Xml.Serialization.XmlSerializer(typeof(AttivazioneLicenzeXML));
                    String percorsoFolderXml = Path.Combine(CUtility.GetPercorsoCartellaUtenteWindows(), "InvioSoggettiACrm");
                    if (!Directory.Exists(percorsoFolderXml)) Directory.CreateDirectory(percorsoFolderXml);
                    String percorsoFileXml = Path.Combine(percorsoFolderXml, "lista_condomini_" + profilo.codice_licenza + ".xml");
                    if (File.Exists(percorsoFileXml)) File.Delete(percorsoFileXml);
                    System.IO.FileStream fs = System.IO.File.Create(percorsoFileXml);                                       
                    xmlSerializer.Serialize(fs, elencoCondomini);
                    fs.Close();

                    esito.datoAggiuntivo = percorsoFileXml;
                }
            }
            catch (Exception ex)
            {
                esito.esito = EsitoOperazioneEnum.errore;
                esito.descrizione = String.Format("Errore durante la chiamata API per l'invio soggetti fiscali al CRM. ({0})", ex);
                if (CIstanzaScraping.modalitaDebug) this.Invoke((MethodInvoker)(() => {
                    this.Logga(esito.descrizione, Color.Red);
                }));
            }
            return esito;
        }


        /// <summary>
        /// Aggiunge un testo nella rich text box
        /// </summary>
        /// <param name="pTesto"></param>
        public void Logga(String pTesto, System.Drawing.Color pColore)
        {
            // Touches the RichTextBox directly, so it must run on the UI thread; the other Logga
            // overloads wrap it in Invoke. ScrollToCaret keeps the newest line visible.
            txtLog.AppendText(pTesto + Environment.NewLine, pColore);
            txtLog.ScrollToCaret();
        }


        /// <summary>
        /// Mostra o nasconde uno spinner al centro dello schermo
        /// </summary>
        /// <param name="pMostra"></param>
        /// <param name="pTesto"></param>
        public void MostraNascondiSpinner(bool pMostra, string pTesto = "")
        {
            // Does nothing during the startup splash. Otherwise the spinner form is created if
            // needed, repositioned over this window on every call, and then shown or hidden.
            if (this.SplashInFaseInizializzazione) return;
            if (this.frmProgress == null) frmProgress = new FrmProgress(this);
            this.frmProgress.InizializzaPosizioneForm(this);
            this.frmProgress.MostraNascondiSpinner(pMostra, pTesto);
            if (pMostra) frmProgress.Show();
            else frmProgress.Hide();
        }



        /// <summary>
        /// Value1 is a percentage from 0 to 100, matching the bar's Maximum. A custom message
        /// replaces the formatted one; otherwise, for example, element 3 of 10 with the default
        /// pattern shows "Elaborati 3 di 10".
        /// </summary>
        public void NotificaProgressoElaborazione(
            int pPercentualeAvanzamento,
            int pElemento,
            int pTotaleElementi,
            string pMessaggioDaFormattare = "Elaborati {0} di {1}",
            string pMessaggioPersonalizzato = ""
        )
        {
            this.prgProgressBar.Value1 = pPercentualeAvanzamento;
            if (!string.IsNullOrEmpty(pMessaggioPersonalizzato))
            {
                this.prgProgressBar.Text = pMessaggioPersonalizzato;
            }
            else
            {
                this.prgProgressBar.Text = string.Format(pMessaggioDaFormattare, pElemento, pTotaleElementi);
            }
        }

        /// <summary>
        /// Returns the bar to zero with empty text, ready for the next operation.
        /// </summary>
        public void ResettaProgressoElaborazione()
        {
            this.prgProgressBar.Value1 = 0;
            this.prgProgressBar.Text = "";
            this.prgProgressBar.Text = "";
        }

        /// <summary>
        /// Clears the whole log, including text that earlier runs wrote.
        /// </summary>
        public void SvuotaLog()
        {
            txtLog.Clear();
        }


        /// <summary>
        /// Prepares the browser for one run. A null profile is logged and returns false. Otherwise
        /// the browser is created if needed and given the cache, console, SPID and download-folder
        /// settings. Open tax agency sessions are closed, and browser log messages are routed into
        /// the log panel. Any exception is logged in red and gives false.
        /// </summary>
        public async Task<Boolean> VerificaEInizializzaPreLancio(
            CConfigurazioneProfiloCaronte profilo,
            string pFolderName
        )
        {
            Boolean risultato = false;
            try
            {
                if (profilo == null)
                {
                    this.Logga("Selezionare prima un profilo utente", Color.Red);
                    return false;
                }
                this.Logga("Inizio elaborazione profilo " + profilo.nome, Color.Black);

                IstanziaBrowser();                
                
                CIstanzaScraping.usaAttesaDOMInveceDiCompleted = settings.usaAttesaDOMInveceDiCompleted;
                FinestraBrowser.DebugConsole = settings.debug_console;
                FinestraBrowser.SvuotaCache = settings.svuota_cache;
                FinestraBrowser.AutenticazioneConSPID = profilo.usa_SPID;
                FinestraBrowser.CartellaDownloadFiles = pFolderName;
                // Closing any earlier sessions first means each run starts its login from a clean
                // state on the agency site.
                await FinestraBrowser.NavigaEAttendiPagina("https://telematici.agenziaentrate.gov.it/Servizi/CloseSessions", 30);
                FinestraBrowser.AutenticazioneConCredenzialiCAFBPM = false;
                // Replaced on every call, so browser log messages always go through the latest
                // mapping. BASSA messages appear only when log_dettagliato is on, MASSIMA in red,
                // NORMALE in green, and NELLAMEDIA and ALTA_PER_ESTRAZIONI in purple.
                this.FinestraBrowser.logWriter.delegatoLog = new CLogWriter.logDelegate((String pTesto, LogGravitaEnum pTipo) =>
                {
                    switch (pTipo)
                    {
                        case LogGravitaEnum.ALTA:
                            this.Logga(pTesto, Color.Black);                            
                            break;
                        case LogGravitaEnum.BASSA:
                            if (this.settings.log_dettagliato) this.Logga(pTesto, Color.Black);
                            break;
                        case LogGravitaEnum.MASSIMA:
                            this.Logga(pTesto, Color.Red);
                            break;
                        case LogGravitaEnum.NELLAMEDIA:
                            this.Logga(pTesto, Color.Purple);
                            break;
                        case LogGravitaEnum.NORMALE:
                            this.Logga(pTesto, Color.Green);
                            break;
                        case LogGravitaEnum.ALTA_PER_ESTRAZIONI:
                            this.Logga(pTesto, Color.Purple);
                            break;
                        default:
                            this.Logga(pTesto, Color.Black);
                            break;
                    }
                });
                risultato = true;
            }
            catch (Exception ex)
            {
                this.Logga("[VerificaPreLancio] Errore imprevisto: " + ex.Message, Color.Red);
                risultato = false;
            }
            return risultato;

        }



        /// <summary>
        /// Ignores clicks while the button is disallowed, that is, whenever no operation has
        /// enabled it.
        /// </summary>
        private void cmdInterrompi_Click(object sender, EventArgs e)
        {
            TMaxRadButton btn = sender as TMaxRadButton;
            if (btn == null) return;
            if (!btn.OperazioneConcessa) return;
            // Esegui enables the button before it assigns a token source: until then there is
            // nothing to stop.
            this.cancellationTokenSource?.Cancel();
        }

        

        /// <summary>
        /// Calls SetCancellationToken before IstanziaBrowser, so FinestraBrowser must already exist
        /// when this is called. A new token source is created for every check and the Interrompi
        /// button is enabled. When pDeterminaScadenzaPwd is set, a successful esito carries the
        /// password expiry date in datoAggiuntivo, which VerificaScadenzaPassword reads.
        /// </summary>
        public async Task<CEsitoOperazione> VerificaCredenziali(String pUtente, String pPassword, String pPin, TipoLoginEnum pTipoLogin = TipoLoginEnum.nessunoSpid, Boolean pDeterminaScadenzaPwd = false)
        {
            CEsitoOperazione esito = new CEsitoOperazione();
            try
            {             
                cancellationTokenSource = new CancellationTokenSource();
                this.FinestraBrowser.SetCancellationToken(cancellationTokenSource);
                AbilitaDisabilitaComandoInterrompi(true);                
                IstanziaBrowser();
                esito = await this.FinestraBrowser.VerificaAutenticazioneAsync(pUtente, pPassword, pPin, cancellationTokenSource, settings.timeout, settings.mostra_browser, pTipoLogin, true, pDeterminaScadenzaPwd);
            }
            catch (Exception ex)
            {
                esito.AssegnaEsitoDaEccezione(ex);
            }
            return esito;
        }

        /// <summary>
        /// Although declared async void, it only awaits a completed task, so it runs synchronously
        /// and callers can use FinestraBrowser on the next line. The browser form is created once
        /// with a fixed identifier string. A browser that is visible while mostra_browser is off is
        /// hidden.
        /// </summary>
        private async void IstanziaBrowser()
        {
            await Task.CompletedTask;
            if (this.FinestraBrowser == null && !this.BrowserInstanziato)
            {
                this.FinestraBrowser = new GecoWebScraping.FrmEdge("615D334D-D7F5-4D1D-BF1B-8E881239C119");
                // A user close is cancelled and turned into a hide, so the instance survives;
                // FormClosed, which clears BrowserInstanziato, only runs on any other kind of
                // close.
                this.FinestraBrowser.FormClosing += FinestraBrowser_FormClosing;
                this.BrowserInstanziato = true;
                this.FinestraBrowser.FormClosed += (innerSender, innerE) =>
                {
                    this.BrowserInstanziato = false;
                };
            }
            if (this.FinestraBrowser.Visible && !TestScrapingLauncher.Classi.AppCaronte.Session.settings.mostra_browser) this.FinestraBrowser.Hide();
        }

        /// <summary>
        /// Only a close by the user is cancelled; closes for other reasons, such as the application
        /// shutting down, go through.
        /// </summary>
        private void FinestraBrowser_FormClosing(object? sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                (sender as Form).Hide();
            }
        }

        /// <summary>
        /// Opens the same news page as the Info button.
        /// </summary>
        private async void picLogo_Click(object sender, EventArgs e)
        {
            await Task.CompletedTask;
            CComuniStatiche.ApriUrlNotizia(AppCaronte.Session.tema.url_notizie, this, this);
        }


        /// <summary>
        /// Saves and refreshes the Mostra browser and Debug buttons only when the options dialog
        /// reports a confirmed change.
        /// </summary>
        private async void cmdOpzioniAvanzate_Click(object sender, EventArgs e)
        {
            UcOpzioni form = new UcOpzioni(this, OperazioniDisponibiliEnum.nonDefinito, this);

            if (await form.MostraForm(this.settings, AppCaronte.Session.attivaGestioneLicenze))
            {
                CComuniStatiche.SalvaConfigurazione();
                this.AbilitaDisabilitaMostraBrowserInBaseAProfilo(null, false);
                if (CIstanzaScraping.modalitaDebug) this.cmdDebug.Visible = true;
            }
        }

        /// <summary>
        /// Returns false only when the user declines the confirmation; otherwise it reloads licence
        /// data for all profiles, shows any newly found subjects in a list, saves, and returns
        /// true.
        /// </summary>
        public async Task<Boolean> RicaricaDatiLicenze(bool pMessaggiConferma = true)
        {
            if (pMessaggiConferma)
            {
                if (CUtility.CaronteMessageBox("Ricarica i dati licenza di tutti i profili utente?", "Ricarica dati licenze", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == false) return false;
            }
            this.MostraNascondiSpinner(true, "Ricarica Dati Licenze...");
            List<CSoggettoFiscale> nuoviSoggetti = await AppCaronte.Session.settings.CaricaDatiLicenza(true);
            this.MostraNascondiSpinner(false);
            if (nuoviSoggetti != null && nuoviSoggetti.Count() > 0)
            {
                MessageBox.Show("Sono stati trovati " + nuoviSoggetti.Count().ToString() + " nuovi soggetti fiscali associati al profilo utente.");
                UcListaSoggettiFiscali lista = new UcListaSoggettiFiscali(this, OperazioniDisponibiliEnum.nonDefinito, this) { AttivaSelezione = false, MostraSoloUltimiAggiunti = true, listaSoggettiUltimiAggiunti = nuoviSoggetti, listaProfili = AppCaronte.Session.settings.lstProfili };
                await lista.MostraForm();
                CComuniStatiche.SalvaConfigurazione();
            }
            this.MostraNascondiSpinner(false);
            return true;
        }




        /// <summary>
        /// Sets a new token source on FinestraBrowser before VerificaEInizializzaPreLancio creates
        /// it, so the browser must already exist. Then it reads the registry data of the subjects
        /// the profile is incaricato for. A failed preparation or read is returned as an error. On
        /// success the list is placed in datoAggiuntivo and, if requested, written into the profile
        /// and saved.
        /// </summary>
        public async Task<CEsitoOperazione> EstraiCondomini(CConfigurazioneProfiloCaronte profilo, bool pAggiornaAutomaticamenteAnagraficaProfilo = true, IProgress<CProgressoElaborazione>? pProgress = null)

        {
            CEsitoOperazione risultato = new CEsitoOperazione();
            cancellationTokenSource = new CancellationTokenSource();
            this.FinestraBrowser.SetCancellationToken(cancellationTokenSource);
            risultato.esito = EsitoOperazioneEnum.ok;
            if (!await this.VerificaEInizializzaPreLancio(profilo, "")) return risultato.AssegnaEsito(EsitoOperazioneEnum.errore, TipoErroreEnum.nonDefinito, "Errore in Verifica ed Inizializza Lancio Operazione");

            (var esito, var listaEsitiEsito) = await new CGestoreLogin(FinestraBrowser).GetInformazioniAnagraficheSoggettiIncaricati(profilo, false, cancellationTokenSource.Token, pProgress);

            // The read's own esito is returned as is, so callers see its error code and
            // description.
            if (esito.esito != EsitoOperazioneEnum.ok) return esito;




            risultato.datoAggiuntivo = listaEsitiEsito;
            if (pAggiornaAutomaticamenteAnagraficaProfilo)
            {
                profilo.AggiornaListaCondominiDaAdE(profilo, listaEsitiEsito);
                this.SalvaConfigurazione();
            }

            return risultato;

        }



        /// <summary>
        /// Always updates the profile's data from the agency before returning.
        /// </summary>
        public async Task<CEsitoOperazione> EstraiCondominiEAggiornaDati(CConfigurazioneProfiloCaronte profilo, IProgress<CProgressoElaborazione> pProgress)
        {            
            return await EstraiCondomini(profilo, true, pProgress);
        }



        /// <summary>
        /// Collapses the launch pane and hides the log while the profile editor is open. Afterwards
        /// it refreshes button licensing, because profiles may have changed. The finally block
        /// brings the launch pane back even if the editor throws.
        /// </summary>
        private async void cmdProfiliUtente_Click(object sender, EventArgs e)
        {
            TMaxRadButton btn = sender as TMaxRadButton;
            if (btn == null) return;
            if (!btn.OperazioneConcessa) return;
            try
            {
                splitPanelBottoni.Collapsed = true;
                AbilitaDisabilitaPanelLog(false);
                // Layout is suspended only while the control is constructed, so its creation does
                // not trigger intermediate relayouts of the form.
                this.SuspendLayout();
                UcProfilo form = new UcProfilo(this, OperazioniDisponibiliEnum.nonDefinito, this);
                this.ResumeLayout();
                await form.MostraForm();
                this.AbilitaDisabilitaControlliInBaseAProfili(true);
            }
            finally
            {
                splitPanelBottoni.Collapsed = false;
            }
        }

        /// <summary>
        /// Opens the debug menu just below the Debug button.
        /// </summary>
        private void cmdDebug_Click(object sender, EventArgs e)
        {
            this.menuContestualeDebug.Show(cmdDebug, new Point(0, cmdDebug.Height));
        }

        /// <summary>
        /// Reloads without asking for confirmation.
        /// </summary>
        private async void ricaricaDatiLicenzeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            await RicaricaDatiLicenze(false);
        }

        private async void mostraBrowserToolStripMenuItem_Click(object sender, EventArgs e)
        {
            await MostraBrowser("");
        }

        /// <summary>
        /// For every profile, clears the last CRM send time and sets the modification time to now.
        /// The next XML generation therefore includes every administered condominium and flags each
        /// as new.
        /// </summary>
        private void settaComeDaInviareCRM_Click(object sender, EventArgs e)
        {
            foreach (var profilo in this.settings.lstProfili)
            {
                foreach (var soggetto in profilo.listaCondominiAmministrati)
                {
                    soggetto.dataora_ultimo_invio_crm = null;
                    soggetto.dataora_ultima_modifica = DateTime.Now;
                }
            }
            CComuniStatiche.SalvaConfigurazione();
        }

        

        /// <summary>
        /// Waits five seconds and then returns an ok esito with a fixed success message.
        /// </summary>
        public async Task<CEsitoOperazione> ElaborazioneAsincrona()
        {

            CEsitoOperazione esito = new CEsitoOperazione(EsitoOperazioneEnum.ok, TipoErroreEnum.nessuno, "Operazione completata con successo.");            
            await Task.Delay(5000);
            return esito;
        }

        /// <summary>
        /// Next(2) returns 0 or 1, so each result has even odds.
        /// </summary>
        static bool GetRandomBool()
        {
            return random.Next(2) == 1;
        }

        /// <summary>
        /// Makes the output panel's edges visible in red, for checking where the work area lies.
        /// </summary>
        private void mostraBordoAreaLavoroToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.pnlOutput.PanelElement.PanelBorder.Visibility = ElementVisibility.Visible;
            this.pnlOutput.PanelElement.PanelBorder.ForeColor = Color.Red;
        }

        /// <summary>
        /// A CAF profile always shows the button; otherwise it is shown only in a non-release build
        /// with debug mode on.
        /// </summary>
        private bool IsComandoMostraBrowserVisibile()
        {
            if (EsisteProfiloCaf()) return true;
            return !CIstanzaScraping.EsecuzioneInRelease() && CIstanzaScraping.modalitaDebug;
        }


        /// <summary>
        /// Reacts only to a right click, casting the event to MouseEventArgs to read the button,
        /// and does nothing if debug mode is already on. If the string entered in the prompt
        /// matches the fixed value, debug mode starts, the options dialog opens and the Mostra
        /// browser and Debug buttons are refreshed. Any other input shows an error message.
        /// </summary>
        private void prgProgressBar_Click(object sender, EventArgs e)
        {
            if (((MouseEventArgs)e).Button == MouseButtons.Right)
            {
                if (CIstanzaScraping.modalitaDebug) return;
                var password = FrmModalitaDebug.Mostra();
                if (password == "<DEBUG_PASSWORD>")
                {
                    CIstanzaScraping.modalitaDebug = true;                                      
                    cmdOpzioniAvanzate.PerformClick();
                    cmdMostraBrowser.Visible = IsComandoMostraBrowserVisibile();
                    cmdDebug.Visible = cmdMostraBrowser.Visible;
                }
                else
                {
                    CUtility.CaronteMessageBox("Password errata", "Accesso operazioni riservate", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
        }


        /// <summary>
        /// Ignores clicks while the button is disallowed, which is the case during a running
        /// operation.
        /// </summary>
        private async void cmdAbout_Click(object sender, EventArgs e)
        {
            await Task.CompletedTask;
            TMaxRadButton btn = sender as TMaxRadButton;
            if (btn == null) return;
            if (!btn.OperazioneConcessa) return;
            CComuniStatiche.ApriUrlNotizia(AppCaronte.Session.tema.url_notizie, this, this);
        }



        
        /// <summary>
        /// Searches the Uninstall registry entries for a program with this display name and returns
        /// found, display name and install location. On 32-bit Windows only the 32-bit view is
        /// searched. On 64-bit Windows the native key is tried first, then the Wow6432Node key of
        /// 32-bit programs.
        /// </summary>
        private (bool, string, string) IsSoftwareInstalled(string softwareName)
        {
            const string registryKey = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall";

            const string registryKey32Bit = @"SOFTWARE\Wow6432Node\Microsoft\Windows\CurrentVersion\Uninstall";

            if (Is32BitWindows())
            {
                return IsSoftwareInstalled(softwareName, RegistryView.Registry32, registryKey);
            }

            var x64Result = IsSoftwareInstalled(softwareName, RegistryView.Registry64, registryKey);
            if (x64Result.Item1)
            {
                return x64Result;
            }

            var x64Result32Bit = IsSoftwareInstalled(softwareName, RegistryView.Registry64, registryKey32Bit);
            if (x64Result32Bit.Item1)
            {
                return x64Result32Bit;
            }

            return (false, "", "");
        }

        private bool Is32BitWindows()
        {
            return !Environment.Is64BitOperatingSystem;
        }

        /// <summary>
        /// A missing key counts as not installed. DisplayName is compared with ToLower on both
        /// sides, so the match ignores case but must be exact. The result is found only when
        /// exactly one entry matches; two matching entries count as not installed.
        /// </summary>
        private (bool, string, string) IsSoftwareInstalled(string softwareName, RegistryView registryView, string installedProgrammsPath)
        {
            using var uninstallKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, registryView)
                .OpenSubKey(installedProgrammsPath);

            if (uninstallKey == null)
            {
                // just return that the software isn't installed
                return (false, "", "");
            }

            var installedProgramsArray = uninstallKey.GetSubKeyNames()
                .Select(installedSoftwareString =>
                {
                    using var installedSoftwareKey = uninstallKey.OpenSubKey(installedSoftwareString);
                    // this can be null but we don't care!
                    return new
                    {
                        Nome = installedSoftwareKey.GetValue("DisplayName") as string,
                        Posizione = installedSoftwareKey.GetValue("InstallLocation") as string
                    };
                })
                // remove them that we don't need or we don't have access to
                .Where(installedSoftwareName => installedSoftwareName.Nome != null && installedSoftwareName.Nome.ToLower() == softwareName.ToLower())
                .ToList();
            var trovato = installedProgramsArray.FirstOrDefault();
            if (installedProgramsArray.Count() == 1 && trovato != null)
            {                
                return (true, trovato.Nome, trovato.Posizione);
            }
            

            return (false, "", "");
        }

        /// <summary>
        /// Acts only for TMaxLab. When the management program is installed, its executable is
        /// started from the install location; otherwise its download page opens in the embedded
        /// browser.
        /// </summary>
        private async void cmdDownloadSoftware_Click(object sender, EventArgs e)
        {
            TMaxRadButton btn = sender as TMaxRadButton;
            if (btn == null) return;
            if (!btn.OperazioneConcessa) return;
            if (AppCaronte.Session.Brand == EnumBrandSoftware.TMaxLab)
            {
                var installato = IsSoftwareInstalled(AppCaronte.Session.tema.nome_gestionale);
                if (installato.Item1)
                {
                    // Doubled backslashes in the registry value are collapsed before the path is
                    // joined, so "C:\\App" becomes "C:\App".
                    System.Diagnostics.Process.Start(Path.Combine(installato.Item3.Replace(@"\\", @"\"), AppCaronte.Session.tema.nome_eseguibile_gestionale));
                }
                else
                {
                    await MostraBrowser(AppCaronte.Session.tema.url_download_gestionale);
                }
            }
            else
            {
                CUtility.CaronteMessageBox("Funzione non disponibile per il brand selezionato", "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// The wizard is modal; a URL it returns opens the registration site.
        /// </summary>
        private void cmdWizardProfilo_Click(object sender, EventArgs e)
        {
            FrmWizardProfilo frm = new FrmWizardProfilo(this);
            frm.ShowDialog();
            if (!string.IsNullOrEmpty(frm.UrlDaAprire)) ApriSitoConvenzioni(frm.UrlDaAprire);

        }

        /// <summary>
        /// Starts the URL on a separate STA thread and waits for it with Join, so the caller is
        /// blocked until the launch returns. An error inside that thread is shown in a message box
        /// only, and the method still returns an ok esito.
        /// </summary>
        public CEsitoOperazione<Boolean> ApriUrlInBrowserEsterno(string url)
        {
            try
            {                
                Thread thread = new Thread(() =>
                {
                    try
                    {                     
                        System.Diagnostics.Process.Start(url);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show($"Errore nell'apertura del browser: {ex.Message}");
                    }
                   
                });
                thread.SetApartmentState(ApartmentState.STA);
                thread.Start();
                thread.Join();
                return CEsitoOperazione<Boolean>.CreaEsitoOK(true);
            }
            catch (Exception ex)
            {
                return CEsitoOperazione<Boolean>.CreaEsitoErrore(String.Format(@"Errore imprevisto in '{0}' - '{1}'", CUtility.GetFunzioneChiamante(), ex), TipoErroreEnum.nessuno);
            }
        }


        /// <summary>
        /// EnumBrandSoftware.Gartevia opens a fixed address in the external browser. TMaxLab opens
        /// the CRM login page in the embedded browser and waits up to 30 units for the submit
        /// button. It then fills username and pwd with the profile's licence code and password and
        /// clicks submit. If the wait fails, the error is recorded, but the fields are still filled
        /// and the button clicked.
        /// </summary>
        private async Task<CEsitoOperazione> ApriAreaPersonale(CConfigurazioneProfiloCaronte profilo)
        {
            CEsitoOperazione risultato = new CEsitoOperazione();
            try
            {
                String urlArea = "";
                if (AppCaronte.Session.Brand == EnumBrandSoftware.Gartevia)
                {
                    urlArea = "https://clienti.portale-condomini.example/";
                    if (String.IsNullOrEmpty(urlArea)) return risultato;


                    ApriUrlInBrowserEsterno(urlArea);
                }
                else
                {
                    if (AppCaronte.Session.Brand == EnumBrandSoftware.TMaxLab)
                    {
                        String urlCrm = AppCaronte.Session.GestoreComunicazioni.urlBaseCrmTMaxLab;

                        await MostraBrowser(urlCrm + "/login.php");

                        cancellationTokenSource = new CancellationTokenSource();
                        this.FinestraBrowser.SetCancellationToken(cancellationTokenSource);
                        if (!await (this.FinestraBrowser.WaitForVisibility("input[type='submit']", 30))
                            ) risultato.AssegnaEsito(EsitoOperazioneEnum.errore, TipoErroreEnum.nessuno, "Errore durante login area personale");
                        await this.FinestraBrowser.ImpostaTestoCampoForm("username", profilo.codice_licenza);
                        await this.FinestraBrowser.ImpostaTestoCampoForm("pwd", profilo.password_licenza);
                        await this.FinestraBrowser.querySelectorAllClick("input[type='submit']");
                    }
                    else
                    {
                        CUtility.CaronteMessageBox("Funzione non disponibile per il brand selezionato", "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                }             

            }
            catch (Exception ex)
            {
                risultato.AssegnaEsitoDaEccezione(ex);
            }
            return risultato;
        }


        /// <summary>
        /// Passes segnalaErrore so that the profile picker shows this button's icon and text, which
        /// GetIconaNomeOperazione maps for that operation.
        /// </summary>
        private async void cmdAreaRiservata_Click(object sender, EventArgs e)
        {
            TMaxRadButton btn = sender as TMaxRadButton;
            if (btn == null) return;
            if (!btn.OperazioneConcessa) return;

            CConfigurazioneProfiloCaronte profilo = await GetProfiloLicenziato(this, OperazioniDisponibiliEnum.segnalaErrore);
            if (profilo != null) await ApriAreaPersonale(profilo);
        }

        /// <summary>
        /// Available only for TMaxLab. It starts the executable from a subfolder of the application
        /// folder and reports the full path when the file is missing.
        /// </summary>
        private void cmdEseguiAssistenzaRemota_Click(object sender, EventArgs e)
        {
            if (AppCaronte.Session.Brand != EnumBrandSoftware.TMaxLab)
            {
                CUtility.CaronteMessageBox("Funzione momentaneamente non disponibile", "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            string pathMio = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Supremo");
            string executableName = "Supremo.exe";
            pathMio = Path.Combine(pathMio, executableName);
            if (File.Exists(pathMio))
            {
                System.Diagnostics.Process.Start(pathMio);
            }
            else
            {
                CUtility.CaronteMessageBox("File " + pathMio + " non trovato", "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Opens the user data folder in the shell.
        /// </summary>
        private void cmdApriCartellaCaronte_Click(object sender, EventArgs e)
        {
            string cartelladati = CUtility.GetPercorsoCartellaUtenteWindows();
            System.Diagnostics.Process.Start(cartelladati);
        }

        /// <summary>
        /// Gives interface holders the form itself, for use as dialog owner or parent.
        /// </summary>
        public Form getForm()
        {
            return this;
        }

        /// <summary>
        /// segnalaErrore is answered from the Area riservata button. Any other operation is looked
        /// up in the registered launch buttons, preferring SvgImagePos over SvgImage. An unknown
        /// operation gives (null, "").
        /// </summary>
        public (RadSvgImage, string) GetIconaNomeOperazione(OperazioniDisponibiliEnum pOperazione)
        {
            (RadSvgImage, string) risultato = (null, "");

            if (pOperazione == OperazioniDisponibiliEnum.segnalaErrore) return (cmdAreaRiservata.SvgImage, cmdAreaRiservata.Text);            
            foreach (var kvp in _dictComandiLancioOperazioni)
            {
                if (kvp.Value.operazione == pOperazione) return (kvp.Value.bottoneRiferimento.SvgImagePos ?? kvp.Value.bottoneRiferimento.SvgImage, kvp.Value.bottoneRiferimento.Text);
            }
            return risultato;
        }

        /// <summary>
        /// Works on a single chosen licensed profile and saves afterwards, because the list lets
        /// the user edit and add subjects.
        /// </summary>
        private async void cmdSoggettiFiscali_Click(object sender, EventArgs e)
        {            
            CConfigurazioneProfiloCaronte profilo = await GetProfiloLicenziato(this);

            if (profilo != null)
            {                
                UcListaSoggettiFiscali lista = new UcListaSoggettiFiscali(this, OperazioniDisponibiliEnum.nonDefinito, this) { listaProfili = new List<CConfigurazioneProfiloCaronte>() { profilo }, ConsentiModificaSoggettiFiscali = true, MostraAncheRappresentanteLegale = true, DisattivaControlloServizi = true, AutoInserimentoSeVuoti = true, AttivaSelezione = true, DoppioClickApreSoggetto = true };
                await lista.MostraForm();
                CComuniStatiche.SalvaConfigurazione();
            }
            
        }


        /// <summary>
        /// Mostra o nasconde il pannello di log
        /// </summary>
        public void AbilitaDisabilitaPanelLog(bool pAbilitaDisabilita)
        {

            // True expands the log pane and false collapses it.
            this.splitPanelLog.Collapsed = !pAbilitaDisabilita;
        }

        /// <summary>
        /// Opens the Telerik element inspector for looking at the live control tree.
        /// </summary>
        private void spyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Telerik.WinControls.RadControlSpy.RadControlSpyForm frm = new Telerik.WinControls.RadControlSpy.RadControlSpyForm();
            frm.Show();
        }


        #region Acquista pratiche/servizi (licenze)

        /// <summary>
        /// Asks for a licensed profile and opens the purchase flow for it; returns true even when
        /// no profile is chosen.
        /// </summary>
        public async Task<bool> AcquistaOperazioni(OperazioniDisponibiliEnum pOperazioneDaPreselezionare)
        {            
            var profilo = await GetProfiloLicenziato(this, OperazioniDisponibiliEnum.nonDefinito, "Per quale profilo vuoi acquistare servizi?", "Scegli un profilo per il quale richiedere l'attivazione di servizi");
            if (profilo != null)
            {
                await AcquistaOperazioni(profilo, pOperazioneDaPreselezionare);
            }            
            return true;
        }

        /// <summary>
        /// Offers each registered operation that the profile's licences do not grant, with its
        /// selection cleared. If nothing is missing, a message says so. From the operations the
        /// user picks, the distinct service codes are computed, the matching services are enabled
        /// and the order form opens. The finally block re-expands the launch pane and shows the
        /// log.
        /// </summary>
        public async Task<bool> AcquistaOperazioni(CConfigurazioneProfiloCaronte profilo, OperazioniDisponibiliEnum pOperazioneDaPreselezionare)
        {            
            try
            {                   
                UcAcquistaOperazioni frmAcquistaOperazioni = new UcAcquistaOperazioni(this, OperazioniDisponibiliEnum.nonDefinito, this);
                
                List<CConfigurazioneProfiloCaronte> profili = new List<CConfigurazioneProfiloCaronte>();
                profili.Add(profilo);
                List<COpzioniOperazione> listaOpzioniDaOfferire = new List<COpzioniOperazione>();
                foreach (var opzioniOperazione in _dictComandiLancioOperazioni.Values.ToList())
                {
                    var operazioniConcesse = CGestoreLicenze.GetOperazioniConsentite(profili);
                    var operazioneNecessaria = opzioniOperazione.operazione;
                    if (!operazioniConcesse.Contains(operazioneNecessaria))
                    {
                        opzioniOperazione.selezionata = false;
                        listaOpzioniDaOfferire.Add(opzioniOperazione);                        
                    }
                }
                if (listaOpzioniDaOfferire.Count == 0)
                {
                    CUtility.CaronteMessageBox("Hai già tutte le operazioni disponibili per questo profilo.", "Acquista Servizi", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return true;
                }
                var listaServiziDaAcquistare = await frmAcquistaOperazioni.MostraForm(profilo, listaOpzioniDaOfferire, pOperazioneDaPreselezionare);
                if (listaServiziDaAcquistare.Count > 0)
                {
                    var codiciServiziNecessari = CGestoreLicenze.getServiziNecessariPerOperazione(listaServiziDaAcquistare, profilo).Distinct().ToList();
                    var serviziNecessari = AppCaronte.Session.AnagraficaServizi.Where(s => codiciServiziNecessari.Contains(s.codice)).ToList();
                    // Sets abilitato on the session's shared service objects, so the flag persists
                    // for later readers of AnagraficaServizi.
                    serviziNecessari.ForEach(s => s.abilitato = true);
                    
                    UcOrdinaServizio form = new UcOrdinaServizio(this, OperazioniDisponibiliEnum.nonDefinito, this);
                    await form.Mostra(profilo, serviziNecessari, null);
                }
                
            }
            finally
            {
                splitPanelBottoni.Collapsed = false;
                AbilitaDisabilitaPanelLog(true);
            }
            
            return true;
        }

        #endregion


        private async void cmdAggiornaDatiLicenze_Click(object sender, EventArgs e)
        {
            await RicaricaDatiLicenze(false);
        }

        private void riapplicaTemaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.ApplicaTemaGrafico();
        }

        /// <summary>
        /// Opens a test form that displays the current theme's colours.
        /// </summary>
        private void mostraColoriTemaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmTest frm = new frmTest();
            frm.MostraColoriTema();
        }

        /// <summary>
        /// The toolbar button only shows a maintenance notice here.
        /// </summary>
        private async void cmdCambiaPassword_Click(object sender, EventArgs e)
        {
            CUtility.CaronteMessageBox("Funzionalità in fase di manutenzione", "Cambio password", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }


        /// <summary>
        /// Runs the duplicate-subject cleanup from the migrations helper.
        /// </summary>
        private void rimozioneSoggettiDuplicatiToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CGestoreMigrations gestoreMigrations = new CGestoreMigrations(this);
            gestoreMigrations.EliminaEventualiSoggettiDoppi();
        }


        private void testToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }


        /// <summary>
        /// Finds the button's current column and shifts the neighbouring buttons so no empty column
        /// is left.
        /// </summary>
        private void MostraNascondiBottoneBarraAlto(Control pButton, Boolean pMostra)
        {
            var cella = tlpBarraPulsantiAlto.GetPositionFromControl(pButton);
            if (pMostra == false)
            {
                NascondiPulsante(tlpBarraPulsantiAlto, cella.Column);
            }
            else
            {
                MostraPulsante(tlpBarraPulsantiAlto, cella.Column);
            }

        }

        /// <summary>
        /// The designer defines 12 columns, with the buttons in columns 1 to 11. This adds a
        /// thirteenth column and inserts a 100% filler style at index 0, so the remaining 12 styles
        /// become AutoSize. The filler takes all spare width and pushes the buttons against the
        /// right edge.
        /// </summary>
        private void ConfiguraTableLayoutPanel()
        {
            // Aggiungi una colonna di riempimento all'inizio
            tlpBarraPulsantiAlto.ColumnCount += 1;
            // Inserting at index 0 moves every existing style one place right, so each button
            // column's style index matches its column again.
            tlpBarraPulsantiAlto.ColumnStyles.Insert(0, new ColumnStyle(SizeType.Percent, 100)); // Colonna di riempimento

            // Imposta le colonne dei pulsanti come AutoSize
            for (int i = 1; i < tlpBarraPulsantiAlto.ColumnCount; i++)
            {
                // AutoSize makes each button column as wide as its button; an empty column takes
                // no space.
                tlpBarraPulsantiAlto.ColumnStyles[i].SizeType = SizeType.AutoSize;
            }
        }

        /// <summary>
        /// Hides the button in the given column and moves every control to its right one column
        /// left. For example, hiding column 9 moves the buttons in columns 10 and 11 to 9 and 10.
        /// </summary>
        private void NascondiPulsante(TableLayoutPanel tlp, int colonna)
        {
            var controlloDaNascondere = tlp.GetControlFromPosition(colonna, 0);
            if (controlloDaNascondere != null) controlloDaNascondere.Visible = false;


            for (int i = colonna + 1; i < tlp.ColumnCount; i++)
            {
                var control = tlp.GetControlFromPosition(i, 0);
                if (control != null)
                {
                    tlp.SetColumn(control, i - 1);
                }
            }
        }

        private void MostraPulsante(TableLayoutPanel tlp, int colonna)
        {
            // Mostra il pulsante alla colonna specificata
            var controlloDaMostrare = tlp.GetControlFromPosition(colonna, 0);
            // The loop below then moves controls one column right, starting from the last column
            // so that no control is overwritten before it has moved.
            if (controlloDaMostrare != null) controlloDaMostrare.Visible = true;

            // Sposta i pulsanti a destra di quello visibile di una posizione verso destra
            for (int i = tlp.ColumnCount - 1; i > colonna; i--)
            {
                // For example, with colonna 3 and 13 columns, the controls in columns 11 down to 3
                // move to 12 down to 4.
                var control = tlp.GetControlFromPosition(i - 1, 0);
                if (control != null)
                {
                    tlp.SetColumn(control, i);
                }
            }
        }

        /// <summary>
        /// These explicit implementations let callers that hold only IFrmPrincipale suspend and
        /// resume this form's layout.
        /// </summary>
        void IFrmPrincipale.SuspendLayout()
        {
            base.SuspendLayout();
        }

        void IFrmPrincipale.ResumeLayout()
        {
            base.ResumeLayout();
        }

        /// <summary>
        /// Vero se almeno un profilo ha avuto dal server licenze una licenza valida, altrimenti avvisa l'utente.
        /// </summary>
        public bool ControllaLoginBackendEffettuato()
        {
            // DatiConnessioneCaronte is rebuilt on every read from the profiles whose licence data
            // is ok; a profile with no licence manager is excluded by the null-conditional check.
            if (DatiConnessioneCaronte.profili.Count > 0) return true;
            CUtility.CaronteMessageBox("Nessun profilo utente ha effettuato l'accesso ai servizi con una licenza valida.", "Accesso ai servizi", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            return false;
        }

        /// <summary>
        /// Avvia in background l'operazione sul dato indicato, con esito nel log. Download durc: lo stato e il file del
        /// durc sono aggiornati dal servizio durc, poi il file è scritto nella cartella dei file durc.
        /// </summary>
        public async void StartThread(OperazioniDisponibiliEnum pOperazione, object pDato, CConfigurazioneProfiloCaronte pProfilo)
        {
            // Handles only a durc download whose data is a CDurcFornitori; anything else returns
            // at once. Because the method is async void, callers do not wait for it and see the
            // outcome only in the log.
            if (pOperazione != OperazioniDisponibiliEnum.downloadDurc || !(pDato is GecoWebScraping.Classi.Dati.CDurcFornitori durc)) return;
            CGestioneDurc gestioneDurc = new CGestioneDurc();
            CEsitoOperazione esito = await gestioneDurc.RichiediInfoDurcAPI(new List<CInfoFornitore> { new CInfoFornitore(durc.CodiceFiscalePiva, durc.Descrizione) }, pProfilo);
            List<string> listaFile = new List<string>();
            // The durc file is looked up only after the request succeeded; otherwise listaFile
            // stays empty.
            if (esito.IsOk) (esito, listaFile) = gestioneDurc.GetFileDurc(new List<string> { durc.CodiceFiscalePiva });
            // One log line per download, green on success and red on failure, joining the file
            // names with each per-subject description.
            this.Logga($"Download durc {durc.CodiceFiscalePiva}: {esito.descrizione} {string.Join(" ", listaFile.Concat(esito.listaEsitiSoggetti.Select(x => x.descrizione)))}", esito.IsOk ? Color.Green : Color.Red);
        }

        /// <summary>
        /// Profili utente con licenza valida, con cui si accede ai servizi.
        /// </summary>
        public CDatiConnessioneCaronte DatiConnessioneCaronte => new CDatiConnessioneCaronte { profili = settings.lstProfili.Where(x => x.gestoreLicenza?.datiLicenza.IsOk == true).ToList() };
    }
}
