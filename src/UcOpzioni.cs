/*
 * An options panel that shows the current scraping and DURC settings in its controls, displays
 * itself inside the main form's rendering zone and, if the user confirms with OK, writes the
 * edited values back to the session. Inizializzazioni wires OK and Cancel to complete the awaited
 * result, sets up validation and tab order, and registers the DURC presets. Choosing a preset URL
 * copies its PEC address and subject into the text boxes. MostraForm fills the controls, loads
 * both URL combos, then waits for the user. Two further handlers clear the embedded browser's data
 * and run an update check followed by a database migration.
 */
using GecoWebScraping.Classi;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Forms;
using TestScrapingLauncher.Forms.Controlli;
using static TestScrapingLauncher.Classi.AppCaronte;
using TestScrapingLauncher.Classi;
using Telerik.WinControls.UI;
using Telerik.WinControls;
using TestScrapingLauncher.Classi.Migrations;
using TestScrapingLauncher.Classi.API;
using TestScrapingLauncher.Controlli;

namespace TestScrapingLauncher
{
    public partial class UcOpzioni : UcBase
    {
        /// <summary>
        /// Presets that the DURC combo lists and that its change handler looks up by URL;
        /// Inizializzazioni adds a single entry.
        /// </summary>
        private List<CConfigDurc> _durcConfigs = new List<CConfigDurc>();

        /// <summary>
        /// Built in Inizializzazioni over this control; Validazione reinitialises it on every check
        /// and reads its error state.
        /// </summary>
        private CValidatoreControlli validatore = null;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label2;
        private RadButton cmdOK;
        private RadButton cmdAnnulla;
        private RadPanel radPanel1;
        private RadPanel radPanel2;
        private RadPictureBox picIconaOperazione;
        private RadLabel lblTitoloOperazione;
        private RadLabel lblTitolo;
        private RadCheckBox chkSvuotaCache;
        private RadCheckBox chkAttendiDOM;
        private RadSpinEditor nudTimeout;
        private RadLabel radLabel1;
        private RadPanel pnlDebug;
        private System.Windows.Forms.CheckBox chkDemo;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cmbWebService;
        private System.Windows.Forms.CheckBox chkMostraBrowser;
        private System.Windows.Forms.CheckBox chkDebugConsole;
        private System.Windows.Forms.CheckBox chkLogDettagliato;
        private RadLabel radLabel2;
        private RadPanel radPanel3;
        private System.Windows.Forms.Label label1;
        private RadButton cmdSvuotaCacheOra;
        private System.Windows.Forms.ComboBox cmbDurcApiUrl;
        private RadTextBox txtPecRichiestaDurc;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label5;
        private RadTextBox txtSubjectRichiestaDurc;
        private RadButton cmdCheckUpdates;

        private OperazioniDisponibiliEnum operazione { get; set; }

        /// <summary>
        /// Shared by both constructors; InitializeComponent must run first, because every later
        /// line touches controls it creates.
        /// </summary>
        private void Inizializzazioni()
        {
            this.InitializeComponent();

            this.cmdOK.DialogResult = DialogResult.OK;

            // Both handlers complete the awaited result that MostraForm waits on, so the panel
            // closes only through these buttons.
            this.cmdOK.Click += this.CmdOK_Click;
            this.cmdAnnulla.Click += this.CmdAnnulla_Click;

            this.BackColor = CIstanzaScraping.colorePrincipaleInterfacciaUI;

            validatore = new CValidatoreControlli(this);
            TabOrderManager tabOrderMgr = new TabOrderManager(this);
            tabOrderMgr.SetTabOrder(TabOrderManager.TabScheme.AcrossFirst);

            _durcConfigs.Add(new CConfigDurc { url_api_durc = "https://durc.fornitore.example/v1", pec_richieste_durc = "durc@pec.fornitore.example", subject_richieste_durc = "Richiesta aggiornamento DURC" });

            // Outside debugging, the combo only displays the URL in use and cannot be changed.
            this.cmbDurcApiUrl.Enabled = CIstanzaScraping.IsDebugging;

            this.cmbDurcApiUrl.SelectedValueChanged += new EventHandler(this.CmbDurcApiUrl_SelectedValueChanged);
        }

        /// <summary>
        /// Uses an exact, case-sensitive match on the combo text, unlike the case-insensitive
        /// selection in CaricaComboUrlDurc. When no preset matches, for example for a typed URL,
        /// the PEC and subject boxes keep their current text.
        /// </summary>
        private void CmbDurcApiUrl_SelectedValueChanged(object sender, EventArgs e)
        {
            var url = this.cmbDurcApiUrl.Text;
            CConfigDurc config = _durcConfigs.Find(x => x.url_api_durc == url);

            if (config != null)
            {
                this.txtPecRichiestaDurc.Text = config.pec_richieste_durc;
                this.txtSubjectRichiestaDurc.Text = config.subject_richieste_durc;
            }
        }

        public UcOpzioni(Classi.Interfacce.IFrmPrincipale pForm, OperazioniDisponibiliEnum pOperazione, object pPadre) : base(pForm, pOperazione, pPadre)
        {
            this.Inizializzazioni();
        }

        public UcOpzioni()
        {
            this.Inizializzazioni();
        }

        /// <summary>
        /// Fills a fixed list of addresses and selects the one that matches the base URL reported
        /// by a new request object.
        /// </summary>
        private void CaricaComboWebService()
        {
            // carico elenco web service
            this.cmbWebService.Items.Clear();
            this.cmbWebService.Items.Add(@"http://www.sviluppo.example/servizi");
            this.cmbWebService.Items.Add(@"https://servizi.fornitore.example");
            this.cmbWebService.Items.Add(@"https://f6b19734-28cf-464f-a586-8d4b3424177b.mock.pstmn.io");

            CRichiestaWebService r = new CRichiestaWebService("");
            // The address in use is shown even when it is not one of the choices
            cmbWebService.Text = r.urlBase;
            int idx = 0;
            foreach (Object o in (cmbWebService.Items))
            {
                // Case-insensitive match; if the current address is not in the list, no item is
                // selected.
                if (o.ToString().ToLower() == r.urlBase.ToLower())
                {
                    cmbWebService.SelectedIndex = idx;
                    return;
                }
                idx++;
            }
        }

        /// <summary>
        /// Lists every preset URL and selects the entry that matches the stored setting, comparing
        /// without regard to case.
        /// </summary>
        private void CaricaComboUrlDurc()
        {

            //tutte le configurazioni durc dalle quali scegliere
            this.cmbDurcApiUrl.Items.Clear();
            foreach (var config in _durcConfigs)
            {
                this.cmbDurcApiUrl.Items.Add(config.url_api_durc);
            }

            // The address in use is shown even when it is not one of the choices
            cmbDurcApiUrl.Text = Session.settings.url_api_durc;
            int idx = 0;
            foreach (Object o in (cmbDurcApiUrl.Items))
            {
                if (o.ToString().ToLower() == Session.settings.url_api_durc.ToLower())
                {
                    // Changing the selected index can raise SelectedValueChanged, which overwrites
                    // the PEC and subject boxes with the preset's values.
                    cmbDurcApiUrl.SelectedIndex = idx;
                    return;
                }
                idx++;
            }
        }


        /// <summary>
        /// Returns true only when the user confirmed with OK and validation passed.
        /// Session.settings is written only in that case, so Cancel leaves every setting unchanged.
        /// The controls are read from pConfig, but the results are written to Session.settings and
        /// the communications manager.
        /// </summary>
        public async Task<Boolean> MostraForm(CConfigurazione pConfig, bool pAttivaGestioneLicenze)
        {
            this.chkMostraBrowser.Checked = pConfig.mostra_browser;
            this.chkDebugConsole.Checked = pConfig.debug_console;
            this.chkSvuotaCache.Checked = pConfig.svuota_cache;
            this.chkLogDettagliato.Checked = pConfig.log_dettagliato;
            this.chkAttendiDOM.Checked = pConfig.usaAttesaDOMInveceDiCompleted;

            // The maximum is set before the value, so stored timeouts up to 9999 fall inside the
            // editor's range.
            nudTimeout.Maximum = 9999;
            nudTimeout.Value = pConfig.timeout;

            this.chkDemo.Checked = !pAttivaGestioneLicenze;

            if (CIstanzaScraping.modalitaDebug)
            {
                this.chkDebugConsole.Enabled = true;
                this.pnlDebug.Visible = true;
                this.chkMostraBrowser.Visible = true;
            }
            else
            {
                this.chkDebugConsole.Enabled = false;
                this.pnlDebug.Visible = false;
                this.chkMostraBrowser.Visible = false;

                // Removes the hidden debug panel's height so it leaves no empty space at the
                // bottom of the panel.
                this.Height -= this.pnlDebug.Height;
            }

            CaricaComboWebService();
            CaricaComboUrlDurc();

            // Runs after the combos are loaded, so the configuration's PEC and subject replace any
            // preset values that the selection handler copied in.
            this.txtPecRichiestaDurc.Text = pConfig.pec_richieste_durc;
            this.txtSubjectRichiestaDurc.Text = pConfig.subject_richieste_durc;

            // Waits until OK (after a successful validation) or Cancel completes the result; only
            // DialogResult.OK counts as confirmed.
            Boolean bResult = (await ShowIntoPanelAsync(formRef.RenderingZone) == DialogResult.OK);
            if (bResult)
            {
                Session.settings.mostra_browser = this.chkMostraBrowser.Checked;
                Session.settings.debug_console = this.chkDebugConsole.Checked;
                Session.settings.svuota_cache = this.chkSvuotaCache.Checked;
                Session.settings.log_dettagliato = this.chkLogDettagliato.Checked;
                Session.settings.timeout = (int)this.nudTimeout.Value;
                Session.settings.usaAttesaDOMInveceDiCompleted = this.chkAttendiDOM.Checked;

                Session.attivaGestioneLicenze = !this.chkDemo.Checked;

                // The web service address is stored on the communications manager, not in the
                // settings object.
                Session.GestoreComunicazioni.urlBaseCrmTMaxLab = this.cmbWebService.Text;
                Session.settings.url_api_durc = this.cmbDurcApiUrl.Text;
                Session.settings.pec_richieste_durc = this.txtPecRichiestaDurc.Text;
                Session.settings.subject_richieste_durc = this.txtSubjectRichiestaDurc.Text;

                // Refreshes the main form's title once the new values are in place.
                CComuniStatiche.AggiornaTitoloVersioneCaronte(formRef.getForm());
            }
            return bResult;
        }

        /// <summary>
        /// The parameter is not used; the result is true only when the validator reports
        /// dati_completi.
        /// </summary>
        protected override bool Validazione(bool pSpostaInMultitab = true)
        {
            this.validatore.Inizializza();
            return (this.validatore.StatoErrore == EsitoOperazioneEnum.dati_completi);
        }

        private void CmdAnnulla_Click(object sender, EventArgs e)
        {
            // If no display is being awaited, tcsResult is null and the click has no effect.
            tcsResult?.SetResult(DialogResult.Cancel);
        }

        private void CmdOK_Click(object sender, EventArgs e)
        {
            // When validation fails, the result stays pending and the panel remains open for
            // corrections.
            if (this.Validazione())
            {
                tcsResult?.SetResult(DialogResult.OK);
            }
        }

        /// <summary>
        /// Runs two steps in order: a DevTools protocol call that empties the HTTP cache, then a
        /// profile-wide clear of browsing data. The confirmation message appears only after both
        /// have completed.
        /// </summary>
        private async void cmdSvuotaCacheOra_Click(object sender, EventArgs e)
        {
            var browser = formRef.FinestraBrowser.getBrowser();

            // svuota la cache HTTP “profonda”
            await browser.CoreWebView2.CallDevToolsProtocolMethodAsync("Network.clearBrowserCache", "{}");

            // svuota tutti i tipi di dati di navigazione (cookie, storage, IndexedDB, ecc.)
            await browser.CoreWebView2.Profile.ClearBrowsingDataAsync();

            CUtility.CaronteMessageBox("Cache svuotata", "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        private void cmdCheckUpdates_Click(object sender, EventArgs e)
        {
            // After the update check, the migration runs from the database version recorded in the
            // settings to the running application's version.
            CComuniStatiche.ControllaNuovaVersioneDisponibile();

            var migrationMgr = new CGestoreMigrations(formRef);
            migrationMgr.EseguiMigration(Session.settings.versioneDB, AppCaronte.getVersioneApplicazione().ToString());
        }

        /// <summary>
        /// Releases the designer's component container before the base class disposes the control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
