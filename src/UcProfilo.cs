/*
 * Edits the profiles in AppCaronte.Session.settings.lstProfili through a grid of names and a
 * tabbed editor. Selecting a row loads that profile into the controls. Edits stay in the controls,
 * and any change sets the profile's modificato flag, which CambioStatoForm maps onto the New,
 * Delete, Save and Cancel buttons. SalvataggioProfilo validates, writes the controls back into the
 * profile, persists the configuration and rebinds the grid. The flags disabilitaEventiChange and
 * dataBindingProfiliInCorso silence change and row events while the code itself fills controls or
 * rebinds. Other commands check licences and credentials, import tax entities from CSV or the CRM,
 * send a test email and export entities.
 */
#pragma warning disable IDE1006
using AutoMapper.Execution;
using CodicePerDLL.Classi.Dati.ImportDati;
using GecoWebScraping.Classi;
using GecoWebScraping.Classi.Dati;
using JR.Utils.GUI.Forms;
using MailKit;
using MailKit.Net.Smtp;
using MimeKit;
using Microsoft.Web.WebView2.Core;
using Microsoft.Web.WebView2.WinForms;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml.Linq;
using System.Xml.XPath;
using Telerik.WinControls;
using Telerik.WinControls.Data;
using Telerik.WinControls.UI;
using TestScrapingLauncher.Classi;
using TestScrapingLauncher.Classi.Interfacce;
using TestScrapingLauncher.Controlli;
using TestScrapingLauncher.Forms;
using TestScrapingLauncher.Forms.Controlli;

namespace TestScrapingLauncher
{
    public partial class UcProfilo : global::TestScrapingLauncher.Controlli.UcBase
	{
		/// <summary>
		/// Maps each user-type code to the label shown in cmbTipoUtente.
		/// AbilitaDisabilitaInBaseAProfiloUtenza reads the Key of the selected pair to decide
		/// whether the secret-code box is enabled.
		/// </summary>
		Dictionary<string, string> tipologieUtenza = new Dictionary<string, string>();
		/// <summary>
		/// Backing field of StatoForm. Code that needs the buttons refreshed assigns through the
		/// property instead of writing this field.
		/// </summary>
		StatoFormEnum _statoForm;
        /// <summary>
        /// Profile being edited. Reads and writes normally go through profiloUtenteCorrente, which
        /// keeps the tab view's visibility in step. cmdExportPerGeco_Click reads this field
        /// directly.
        /// </summary>
        private CConfigurazioneProfiloCaronte _profiloUtenteCorrente;
        private ToolTip toolTip;
        ErrorProvider errorProvider;
        /// <summary>
        /// One validator shared by every validation method. Each method calls Inizializza and
        /// registers its own controls, so only the latest check's state and errors are held.
        /// Callers that need several outcomes copy each into a CEsitoOperazione before running the
        /// next check.
        /// </summary>
        CValidatoreControlli validatore;
		/// <summary>
		/// True while CaricaDatiProfilo fills the controls. The TextChanged and similar events that
		/// filling raises then do not mark the freshly loaded profile as modified.
		/// </summary>
		private bool disabilitaEventiChange;
        /// <summary>
        /// True while AggiornaBindingElencoProfili swaps the grid's data source. During that time
        /// the row-changing and row-changed handlers ignore the row moves caused by rebinding,
        /// instead of prompting or reloading.
        /// </summary>
        private bool dataBindingProfiliInCorso;
        /// <summary>
        /// Rebuilt from lstProfili on every rebind and set as the grid's data source.
        /// </summary>
        BindingList<CConfigurazioneProfiloCaronte> _bindingListProfili = new BindingList<CConfigurazioneProfiloCaronte>();

        /// <summary>
        /// Container for designer components. Dispose releases it before calling the base class.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// The control fields below are assigned by InitializeComponent, which Inizializzazioni
        /// runs before touching any of them.
        /// </summary>
        private Telerik.WinControls.UI.RadButton cmdNuovoProfilo;
        private Telerik.WinControls.UI.RadButton cmdEliminaProfilo;
        private Telerik.WinControls.UI.RadButton cmdAnnulla;
        private Telerik.WinControls.UI.RadButton cmdSalvaProfilo;
        private Telerik.WinControls.UI.RadGridView grdProfili;
        private Telerik.WinControls.UI.RadLabel lblElencoProfili;
        private Telerik.WinControls.UI.RadPageView multiTab;
        private Telerik.WinControls.UI.RadPageViewPage tabUtente;
        private Telerik.WinControls.UI.RadPageViewPage tabAutenticazione;
        private Telerik.WinControls.UI.RadPageViewPage tabSoggettiFiscali;
        private Telerik.WinControls.UI.RadPageViewPage tabLicenza;
        private Telerik.WinControls.UI.RadPageViewPage tabEmailSettings;
        private System.Windows.Forms.CheckBox chkUtenteRegistrato;
        private System.Windows.Forms.CheckBox chkPrivacy;
        private System.Windows.Forms.ComboBox cmbTipoUtente;
        private System.Windows.Forms.Button cmdRicaricaDatiLicenze;
        private System.Windows.Forms.TextBox txtNomeProfilo;
        private System.Windows.Forms.RichTextBox txtInformativaPrivacy;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.TextBox txtEmailUtente;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox txtCodiceSegreto;
        private System.Windows.Forms.CheckBox chkAccediTramiteCAF;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtLogin;
        private System.Windows.Forms.TextBox txtPassword;
        private System.Windows.Forms.TextBox txtCodiceFiscale;
        private System.Windows.Forms.TextBox txtPin;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.CheckBox chkUsaSPID;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ComboBox cmbComunePerFatturazione;
        private System.Windows.Forms.TextBox txtSdiFatturazione;
        private System.Windows.Forms.TextBox txtProvinciaFatturazione;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.TextBox txtLocalitaFatturazione;
        private System.Windows.Forms.TextBox txtCapFatturazione;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.TextBox txtCivicoFatturazione;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TextBox txtPecFatturazione;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.TextBox txtTelefonoFatturazione;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.TextBox txtIndirizzoFatturazione;
        private System.Windows.Forms.TextBox txtCF_Piva_Fatturazione;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtRagioneSociale;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtCodiceLicenza;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtPasswordLicenza;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtDescrizioneLicenza;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.TextBox txtIndirizzoRispostaPec;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.TextBox txtEmailMittentePec;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.TextBox txtNomeMittentePec;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.TextBox txtDescrizioneAccountPec;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox chkUsaSSL;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox txtSmtpPort;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox txtSmtpServer;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Button cmdShowPasswordSmtp;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox txtPasswordSmtp;
        private System.Windows.Forms.TextBox txtUserSmtp;
        private Telerik.WinControls.UI.RadButton cmdRegistrazione;
        private Telerik.WinControls.UI.RadButton cmdVerificaCredenziali;
        private Telerik.WinControls.UI.RadButton cmdAttivaLicenza;
        private Telerik.WinControls.UI.RadButton cmdRichiediLicenza;
        private Telerik.WinControls.UI.RadButton cmdInviaMessaggioProva;
        private Telerik.WinControls.UI.RadButton cmdEstraiCondomini;
        private Telerik.WinControls.UI.RadButton cmdInviaCrm;
        private Telerik.WinControls.UI.RadButton cmdModelloImportCSV;
        private Telerik.WinControls.UI.RadButton cmdImportCsv;
        private Telerik.WinControls.UI.RadButton cmdImportaDaCRM;
        private TestScrapingLauncher.Controlli.UcGridSoggettiFiscali ucGridSoggettiFiscali;
        private Telerik.WinControls.UI.RadPageViewPage tabVMEET;
        private Telerik.WinControls.UI.RadButton cmdVerificaAccountVMEET;
        private Telerik.WinControls.UI.RadButton cmdVerificaCredenzialiTPhone;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.TextBox txtLoginVmeet;
        private System.Windows.Forms.Button cmdShowLoginVmeet;
        private System.Windows.Forms.TextBox txtPasswordVMeet;
        private System.Windows.Forms.Button cmdShowPasswordVMEET;
        private Telerik.WinControls.UI.RadPageViewPage tabTPHONE;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.TextBox txtLoginTPhone;
        private System.Windows.Forms.Button cmdShowLoginTPhone;
        private System.Windows.Forms.TextBox txtPasswordTPhone;
        private System.Windows.Forms.Button cmdPasswordTPhone;
        private Telerik.WinControls.UI.RadPageViewPage tabMRDOC;
        private Telerik.WinControls.UI.RadButton cmdVerificaCredenzialiMrDoc;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.TextBox txtLoginMrDoc;
        private System.Windows.Forms.Button cmdShowLoginMrDoc;
        private System.Windows.Forms.TextBox txtPasswordMrDoc;
        private System.Windows.Forms.Button cmdShowPasswordMrDoc;
        private Telerik.WinControls.UI.RadPageViewPage tabQRTime;
        private Telerik.WinControls.UI.RadButton cmdVerificaCredenzialiQrTime;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.TextBox txtLoginQrTime;
        private System.Windows.Forms.Button cmdShowLoginQrTime;
        private System.Windows.Forms.TextBox txtPasswordQrTime;
        private System.Windows.Forms.Button cmdShowPasswordQrTime;
        private System.Windows.Forms.CheckBox chkDemo;
        private System.Windows.Forms.Label label49;
        private Telerik.WinControls.UI.RadDateTimePicker txtDataInserimento;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.ComboBox cmbComuneAmm;
        private System.Windows.Forms.TextBox txtProvinciaAmm;
        private System.Windows.Forms.Label label50;
        private System.Windows.Forms.Label label51;
        private System.Windows.Forms.Label label52;
        private System.Windows.Forms.TextBox txtLocalitaAmm;
        private System.Windows.Forms.TextBox txtCapAmm;
        private System.Windows.Forms.Label label53;
        private System.Windows.Forms.TextBox txtCivicoAmm;
        private System.Windows.Forms.Label label54;
        private System.Windows.Forms.TextBox txtPecAmm;
        private System.Windows.Forms.Label label55;
        private System.Windows.Forms.TextBox txtTelefonoAmm;
        private System.Windows.Forms.Label label56;
        private System.Windows.Forms.TextBox txtIndirizzoAmm;
        private System.Windows.Forms.TextBox txtCF_PivaAmm;
        private System.Windows.Forms.Label label57;
        private System.Windows.Forms.Label label58;
        private System.Windows.Forms.TextBox txtRagioneSocialeAmm;
        private System.Windows.Forms.Label label59;
        private System.Windows.Forms.Label label60;
        private System.Windows.Forms.TextBox txtEmailAmm;
        private System.Windows.Forms.Label label61;
        private System.Windows.Forms.TextBox txtEmailFatturazione;
        private System.Windows.Forms.Label label62;
        private System.Windows.Forms.Button cmdShowUtenteSmtp;
        private System.Windows.Forms.Label label63;
        private Telerik.WinControls.UI.RadDateTimePicker txtDataScadenzaPassword;
        private Telerik.WinControls.UI.RadButton cmdCambioPassword;
        private Telerik.WinControls.UI.RadPageViewPage tabPostalizzazione;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.TextBox txtLoginPostalizzazione;
        private System.Windows.Forms.TextBox txtPasswordPostalizzazione;
        private System.Windows.Forms.Label label64;
        private Telerik.WinControls.UI.RadDropDownList cmbPostalizzatore;
        private Telerik.WinControls.UI.RadButton cmdCambiaNomeProfilo;
        private Telerik.WinControls.UI.RadButton cmdCopiaDaDatiLicenza;
        private Telerik.WinControls.UI.RadButton cmdExportPerGeco;

        /// <summary>
        /// Masking toggles for sensitive fields. Each show button flips its flag and sets
        /// PasswordChar to '\0', which shows the text, or to '*', which hides it. Every flag starts
        /// false, meaning masked.
        /// </summary>
        private bool MostraPassword { get; set; } = false;
		private bool MostraPin { get; set; } = false;
		private bool MostraUtente { get; set; } = false;
		private bool MostraCF { get; set; } = false;
		private bool MostraCodiceSegreto { get; set; } = false;
		private bool MostraUtenteDurc { get; set; } = false;
		private bool MostraPasswordDurc { get; set; } = false;
		private bool MostraUtenteSmtp { get; set; } = false;
		private bool MostraPasswordSmtp { get; set; } = false;
        private bool MostraLoginVmeet { get; set; } = false;
        private bool MostraPasswordVmeet { get; set; } = false;
        private bool MostraLoginTPhone { get; set; } = false;
        private bool MostraPasswordTPhone { get; set; } = false;
        private bool MostraLoginMrDoc { get; set; } = false;
        private bool MostraPasswordMrDoc { get; set; } = false;
        private bool MostraLoginQrTime { get; set; } = false;
        private bool MostraPasswordQrTime { get; set; } = false;





        /// <summary>
        /// Current editing mode. The setter always calls CambioStatoForm, even when the value does
        /// not change, so assigning this property is how callers refresh the buttons.
        /// </summary>
        public StatoFormEnum StatoForm
		{
			get { return _statoForm; }
			set
			{
				_statoForm = value;
				CambioStatoForm();
			}
		}
		/// <summary>
		/// Current profile accessor. Both getter and setter show the tab view only when a profile
		/// is set, so even a read re-syncs visibility. A null profile hides every tab.
		/// </summary>
		private CConfigurazioneProfiloCaronte profiloUtenteCorrente
		{
			get
			{
				multiTab.Visible = _profiloUtenteCorrente != null;
				return _profiloUtenteCorrente;
			}
			set
			{
				this._profiloUtenteCorrente = value;
				multiTab.Visible = _profiloUtenteCorrente != null;
			}
		}

        /// <summary>
        /// Shared by both constructors. InitializeComponent must run first because every following
        /// statement uses controls it creates. Grid row events and field change tracking are not
        /// wired here; AfterShown wires them after the first data load.
        /// </summary>
        void Inizializzazioni()
		{
			InitializeComponent();

            this.DoubleBuffered = true;

            errorProvider = new ErrorProvider();

            this.Load += UcProfilo_Load;
            this.chkUsaSPID.CheckedChanged += ChkUsaSPID_CheckedChanged;
            this.txtLogin.Leave += txtLogin_Leave;
            this.Resize += UcProfilo_Resize;

            // The order of these entries matters. CaricaDatiProfilo and SalvataggioProfilo convert
            // the profile type to and from SelectedIndex, with 0 for AMM, 1 for CAF and 2 for
            // AZDEL. Inserting or reordering entries would swap the stored types.
            tipologieUtenza.Add("AMM", "Amministratore di Condominio");
            tipologieUtenza.Add("CAF", "Caf / Commercialista");
            tipologieUtenza.Add("AZDEL", "Amministratore delegato e libero professionista / fornitore");
            // Binding the dictionary through a BindingSource makes each item a KeyValuePair. That
            // is why DisplayMember is Value, ValueMember is Key, and the selection is read with a
            // KeyValuePair cast.
            cmbTipoUtente.DataSource = new System.Windows.Forms.BindingSource(tipologieUtenza, null);
            cmbTipoUtente.DisplayMember = "Value";
            cmbTipoUtente.ValueMember = "Key";
            // Subscribed after the data source is set, so the selection made by binding does not
            // run the handler while setup is still in progress.
            cmbTipoUtente.SelectedIndexChanged += CmbTipoUtente_SelectedIndexChanged;

            // Postal providers come from the session list. SelectedValue is the provider's Url,
            // which CaricaDatiProfilo sets and SalvataggioProfilo stores as the profile's postal
            // URL.
            this.cmbPostalizzatore.DataSource = new BindingSource(AppCaronte.Session.ListaUrlPostalizzazione, null);
            this.cmbPostalizzatore.DisplayMember = "Descrizione";
            this.cmbPostalizzatore.ValueMember = "Url";

			// Choosing a municipality in either combo fills the matching province and postal-code
			// boxes through this callback. The name argument it also receives is not copied
			// anywhere.
			ConfiguraComboComuni(cmbComunePerFatturazione, (provincia, cap, nomeComune) =>
			{
				this.txtProvinciaFatturazione.Text = provincia;
				this.txtCapFatturazione.Text = cap;
			});
            ConfiguraComboComuni(cmbComuneAmm, (provincia, cap, nomeComune) =>
            {
                this.txtProvinciaAmm.Text = provincia;
                this.txtCapAmm.Text = cap;
            });

            chkAccediTramiteCAF.CheckedChanged += ChkAccediTramiteCAF_CheckedChanged;

            // The licence reload button is visible only in debug mode.
            cmdRicaricaDatiLicenze.Visible = GecoWebScraping.Classi.CIstanzaScraping.modalitaDebug;

            // On leaving the billing tax-code box, TxtCodiceFiscaleFatturazione_Leave may copy
            // that code into the login box of a profile being created.
            this.txtCF_Piva_Fatturazione.Leave += TxtCodiceFiscaleFatturazione_Leave;

            //======ERROR PROVIDER
            errorProvider.BlinkStyle = ErrorBlinkStyle.NeverBlink;

            //======TOOP TIP  
            this.toolTip = new System.Windows.Forms.ToolTip();
            // These tooltip timings are replaced in UcProfilo_Load, which sets AutoPopDelay to
            // 5000 and InitialDelay to 500 when the control loads.
            this.toolTip.Active = true;
            this.toolTip.AutoPopDelay = 4000;
            this.toolTip.InitialDelay = 300;
            this.toolTip.IsBalloon = true;
            this.toolTip.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;

            // The validator works on this control's children. TabOrderManager then renumbers the
            // tab order across rows first.
            validatore = new CValidatoreControlli(this);
            var tabMgr = new TabOrderManager(this);
            tabMgr.SetTabOrder(TabOrderManager.TabScheme.AcrossFirst);

            // Switching to the tax-entities tab saves pending edits and reloads that grid.
            this.multiTab.SelectedPageChanged += MultiTab_SelectedPageChanged;
            // Subjects changed on the tab are saved with the profile, as after the subject list (ApriPopupSoggettiFiscali).
            this.ucGridSoggettiFiscali.SoggettiModificati += (sender, e) => SalvataggioProfilo(txtNomeProfilo.Text, false, profiloUtenteCorrente.nome);
            ((multiTab.ViewElement) as RadPageViewStripElement)!.ShowItemCloseButton = false; // Nasconde o mostra la X di chiusura delle Tab
            ((multiTab.ViewElement) as RadPageViewStripElement)!.StripButtons = StripViewButtons.Scroll;
            // Tab items share one height, so the wrapped captions configured below line up.
            this.multiTab.ItemSizeMode = Telerik.WinControls.UI.PageViewItemSizeMode.EqualHeight;

            // Variabile impostata per visualizzazione facilmente comprensibile dell'elenco delle pagine
            foreach (RadPageViewItem item in ((multiTab.ViewElement) as RadPageViewStripElement)!.Items)
            {
                // Each tab item is at most 100 pixels wide and at least 50 high, with wrapping, so
                // long captions break over several lines. Only a one-pixel left border is drawn,
                // which separates neighbouring tabs.
                item.MaxSize = new Size(100, 0);
                item.MinSize = new Size(0, 50);
                item.TextWrap = true;
                item.TextAlignment = ContentAlignment.MiddleCenter;
                item.DrawBorder = true;
                item.BorderBoxStyle = Telerik.WinControls.BorderBoxStyle.FourBorders;
                item.BorderLeftWidth = 1;
                item.BorderRightWidth = 0;
                item.BorderTopWidth = 0;
                item.BorderBottomWidth = 0;
            }

            // The registered checkbox is visible only in debug mode. Otherwise registration status
            // changes through cmdRegistrazione.
            ConfiguraGridProfili();
            chkUtenteRegistrato.Visible = CIstanzaScraping.modalitaDebug;

            // Icons for the five entity-handling buttons are loaded by key through the session.
            AppCaronte.Session.CaricaIcona(cmdEstraiCondomini, "1");
            AppCaronte.Session.CaricaIcona(cmdImportaDaCRM, "2");
            AppCaronte.Session.CaricaIcona(cmdImportCsv, "3");
            AppCaronte.Session.CaricaIcona(cmdModelloImportCSV, "4");
            AppCaronte.Session.CaricaIcona(cmdInviaCrm, "5");
        }

        /// <summary>
        /// After the base theme is applied, a theme with the name compared here collapses the strip
        /// items of four service tabs, which hides their headers. The pages themselves stay in
        /// multiTab.Pages, so ResetWarningsTabs still iterates them.
        /// </summary>
        protected override void ApplicaTemaGrafico()
        {
            base.ApplicaTemaGrafico();

            if (AppCaronte.Session.tema != null && AppCaronte.Session.tema.nome == "QuiCondominioHub")
            {
                tabMRDOC.Item.Visibility = ElementVisibility.Collapsed;
                tabQRTime.Item.Visibility = ElementVisibility.Collapsed;
                tabTPHONE.Item.Visibility = ElementVisibility.Collapsed;
                tabVMEET.Item.Visibility = ElementVisibility.Collapsed;
            }
        }

        /// <summary>
        /// Runs on every tab switch. The awaited completed task does not yield, so the body runs
        /// synchronously. On the tax-entities tab, unsaved edits are saved first so the grid
        /// receives a profile that matches the controls. The grid is rebuilt after that.
        /// </summary>
        private async void MultiTab_SelectedPageChanged(object sender, EventArgs e)
        {
            await Task.CompletedTask;
            if (this.multiTab.SelectedPage == this.tabSoggettiFiscali)
            {
                // Riporto i dati nella GRID e li salvo nel profilo utente, altrimenti le modifiche non restano in memoria 
                if (profiloUtenteCorrente.modificato)
                {
                    SalvataggioProfilo(txtNomeProfilo.Text, false, profiloUtenteCorrente.nome);
                }
                AggiornaGridSoggettiFiscali();
            }
        }

	

        /// <summary>
        /// Configures the embedded grid for the current profile alone, with editing, selection, the
        /// legal representative and auto-insertion of empty entries enabled, then initialises it.
        /// The options must be set before ImpostaPadre and Inizializza, which read them. Because
        /// the method is async void, callers cannot await it, so the grid may finish loading after
        /// the method returns.
        /// </summary>
        private async void AggiornaGridSoggettiFiscali()
        {
            ucGridSoggettiFiscali.listaProfili = new List<CConfigurazioneProfiloCaronte>() { profiloUtenteCorrente };
            ucGridSoggettiFiscali.ConsentiModificaSoggettiFiscali = true;
            ucGridSoggettiFiscali.MostraAncheRappresentanteLegale = true;
            ucGridSoggettiFiscali.DisattivaControlloServizi = true;
            ucGridSoggettiFiscali.AutoInserimentoSeVuoti = true;
            ucGridSoggettiFiscali.AttivaSelezione = true;
            ucGridSoggettiFiscali.DoppioClickApreSoggetto = true;

            ucGridSoggettiFiscali.ImpostaPadre(this.formRef, OperazioniDisponibiliEnum.nonDefinito, this);
            ucGridSoggettiFiscali.NascondiTitolo();
            
            await ucGridSoggettiFiscali.Inizializza();


        }


		/// <summary>
		/// Sets up the profile grid as read-only, with a single wrapped column bound to the
		/// profile's nome field. Columns are not generated automatically, so no other property of
		/// the profile appears. The formatting handler is removed before being added, so repeated
		/// calls leave exactly one subscription.
		/// </summary>
		private void ConfiguraGridProfili()
		{
			grdProfili.AutoGenerateColumns = false;
			grdProfili.AllowAddNewRow = false;
			grdProfili.ShowGroupPanel = false;
			grdProfili.AllowDeleteRow = false;
			grdProfili.AllowEditRow = false;
			grdProfili.AutoSizeRows = true;

			var colNome = new Telerik.WinControls.UI.GridViewTextBoxColumn();
			colNome.Name = "colNome";
			colNome.HeaderText = "Nome";
            colNome.FieldName = "nome";
			colNome.MaxLength = 100;
			colNome.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
			colNome.Width = 200;
			colNome.WrapText = true;

			this.grdProfili.MasterTemplate.Columns.Add(colNome);
            _bindingListProfili.RaiseListChangedEvents = true;

            this.grdProfili.CellFormatting -= GrdProfili_CellFormatting;
            this.grdProfili.CellFormatting += GrdProfili_CellFormatting;
        }

        /// <summary>
        /// Marks demo profiles. For example, a profile named Studio with demo set shows as 'Studio
        /// (Demo)' on a yellow background. Only the displayed cell text changes; the bound nome is
        /// untouched, so name lookups still use the plain name.
        /// </summary>
        private void GrdProfili_CellFormatting(object? sender, CellFormattingEventArgs e)
        {
            e.CellElement.TextWrap = true;
            var profilo = e.Row.DataBoundItem as CConfigurazioneProfiloCaronte;
            if (profilo == null) return;
            if (profilo.demo)
            {
                e.CellElement.BackColor = ColorTranslator.FromHtml("#ebe771");
                e.CellElement.Text = profilo.nome + " (Demo)";
            }
            // reused cell elements lose the demo colour (the grid sets the text from the value)
            else e.CellElement.ResetValue(VisualElement.BackColorProperty, ValueResetFlags.Local);
        }

        /// <summary>
        /// After the row has changed, loads the newly current profile unless the change came from
        /// rebinding. CambiamentoProfilo reads the current row again through GetProfiloSelezionato,
        /// so the value assigned here is immediately replaced by the same item. A row without a
        /// profile stops in an attached debugger.
        /// </summary>
        private void GrdProfili_CurrentRowChanged(object sender, CurrentRowChangedEventArgs e)
        {
            if (dataBindingProfiliInCorso) return;

            if (grdProfili.DataSource != null)
            {
                profiloUtenteCorrente = e.CurrentRow.DataBoundItem as CConfigurazioneProfiloCaronte;
                if (profiloUtenteCorrente == null) 
                    Debugger.Break();
                CambiamentoProfilo();
            }
        }

        /// <summary>
        /// Runs before the row changes. With unsaved edits it asks whether to save. Cancel keeps
        /// the current row, Yes saves and lets the change go ahead once saved, No discards the edits.
        /// </summary>
        private void GrdProfili_CurrentRowChanging(object? sender, CurrentRowChangingEventArgs e)
        {
            // There is nothing to guard before a data source exists, or while the list is being
            // rebound.
            if (grdProfili.DataSource == null) return;
            if (dataBindingProfiliInCorso) return;
            if (profiloUtenteCorrente != null && profiloUtenteCorrente.modificato)
			{
                // Read before the dialog opens, while the grid's current row is still the one
                // being left.
                var profiloSelezionato = GetProfiloSelezionato();
				var dr = MessageBox.Show($"Sono presenti modifiche non salvate per il profilo utente '{profiloUtenteCorrente.nome}\n\r\n\rVuoi salvare le modifiche effettuate prima di cambiare profilo?", "Gestione profili utente", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Exclamation);
				if (dr == DialogResult.Cancel)
				{
					e.Cancel = true;
					return;
				}
				if (dr == DialogResult.Yes)
				{
					// The form holds the outgoing profile's data, and txtNomeProfilo names it. The
					// third argument is the row being left, so after the save and rebind that row
					// is reselected. A save that fails keeps the current row and its edits.
					if (SalvataggioProfilo(txtNomeProfilo.Text, false, profiloSelezionato!.nome, false).esito != EsitoOperazioneEnum.OK) e.Cancel = true;
                    return;
				}

				if (dr == DialogResult.No)
				{
                    // With No, clearing the flag is enough, because edits live only in the
                    // controls until a save copies them. The profile object keeps its saved
                    // values, and CambiamentoProfilo then overwrites the controls with the
                    // incoming row.
                    profiloUtenteCorrente.modificato = false;
					this.StatoForm = StatoFormEnum.visualizzazioneGenerica;
				}
			}
		}

        private void UcProfilo_Resize(object? sender, EventArgs e)
		{
		}


        public void ImpostaTitolo(string pTesto)
        {


        }

        /// <summary>
        /// Builds the control for the main form and hands the operation and parent to UcBase. Both
        /// constructors then run Inizializzazioni.
        /// </summary>
        public UcProfilo(Classi.Interfacce.IFrmPrincipale pForm, OperazioniDisponibiliEnum pOperazione, Object pPadre) : 
            base(pForm, pOperazione, pPadre)
        {
            Inizializzazioni();
        }

		public UcProfilo()
		{
            Inizializzazioni();
		}

        /// <summary>
        /// Shows the control inside the main form's rendering zone and completes with its dialog
        /// result.
        /// </summary>
        public async Task<DialogResult> MostraForm()
        {
            return await this.ShowIntoPanelAsync(formRef.RenderingZone);

        }



        /// <summary>
        /// Runs once the control is visible. Row events are attached before the first bind, but
        /// that bind is muted by dataBindingProfiliInCorso. The remembered profile is reselected,
        /// or the first row otherwise. Field change tracking is wired only after this first load.
        /// An empty profile list opens the creation wizard straight away, and the final
        /// CambioStatoForm brings the buttons in line with whatever was loaded.
        /// </summary>
        protected override void AfterShown()
        {
            multiTab.SelectedPage = tabUtente;

            grdProfili.CurrentRowChanging += GrdProfili_CurrentRowChanging;
            grdProfili.CurrentRowChanged += GrdProfili_CurrentRowChanged;
            txtNomeProfilo.Focus();
            AggiornaBindingElencoProfili("");
            // Closing stores the open profile's name here, so reopening the control returns to the
            // profile that was open when it closed.
            if (this.formRef.UltimoNomeProfiloScelto != null && this.formRef.UltimoNomeProfiloScelto != "")
            {
                SelezionaProfiloConNome(this.formRef.UltimoNomeProfiloScelto);
            }
            else if (grdProfili.RowCount > 0)
            {
                // Without a remembered name, the first row is selected and its profile's name goes
                // through SelezionaProfiloConNome, which makes that row current and loads it.
                grdProfili.Rows[0].IsSelected = true;
                var profiloDaSelezionare = grdProfili.CurrentRow.DataBoundItem as CConfigurazioneProfiloCaronte;
                if (profiloDaSelezionare != null)
                {
                    SelezionaProfiloConNome(profiloDaSelezionare.nome);
                }
            }
            
            // Wired only now, after the initial load, so the controls filled during startup do not
            // count as user edits.
            ImpostaEventiCambioCampi();

            if (AppCaronte.Session.settings.lstProfili.Count == 0)
            {
                CreaNuovoProfilo();
            }

            CambioStatoForm();

        }

        //Metodo che mi permette di riempire la textbox del codice fiscale di fatturazione con quella dell'utenza
        private void TxtCodiceFiscaleFatturazione_Leave(object? sender, EventArgs e)
        {
            // Applies only to a profile still being created, and only while the login is empty, so
            // a login already typed is never overwritten.
            if(StatoForm == StatoFormEnum.nuovoProfilo && string.IsNullOrEmpty(txtLogin.Text) 
                && !string.IsNullOrEmpty(txtCF_Piva_Fatturazione.Text))
            {
               /*La logica dell'applicativo sarà quella di valorizzare 
                 la textbox della login con il codice fiscale inserito in fatturazione, 
                 in questo modo l'utente avrà fatto un minor numero di operazioni possibile
               */
                txtLogin.Text = txtCF_Piva_Fatturazione.Text;
            }
        }

        /// <summary>
        /// Common handler for every tracked input. Programmatic fills made under
        /// disabilitaEventiChange are ignored; any other change marks the profile modified and
        /// refreshes the buttons.
        /// </summary>
        private void TextChanged_Controlli(object? sender, EventArgs e)
		{
			if (!disabilitaEventiChange)
            {
                ImpostaProfiloModificato();
            }
		}

        /// <summary>
        /// Subscribes TextChanged_Controlli, through CEstensioni.ForAllControls on this control, to
        /// controls whose runtime type is exactly one of the listed types; the profile grid is
        /// skipped. Derived types do not match, so a RichTextBox such as the privacy text is not
        /// tracked. A second call would subscribe each control twice, and AfterShown is its only
        /// caller in this file.
        /// </summary>
        private void ImpostaEventiCambioCampi()
        {
            CEstensioni.ForAllControls(this, c =>
            {
                if (c.Name == grdProfili.Name) return;
                if (c.GetType() == typeof(TextBox))
                {
                    c.TextChanged += TextChanged_Controlli;
                }
                else if (c.GetType() == typeof(RadDateTimePicker))
                {
                    (c as RadDateTimePicker).ValueChanged += TextChanged_Controlli;
                }
                else if (c.GetType() == typeof(ComboBox))
                {
                    (c as ComboBox).SelectedIndexChanged += TextChanged_Controlli;
                }
                else if (c.GetType() == typeof(CheckBox))
                {
                    (c as CheckBox).CheckedChanged += TextChanged_Controlli;
                }
                else if (c.GetType() == typeof(RadDropDownList))
                {
                    (c as RadDropDownList).SelectedIndexChanged += TextChanged_Controlli;
                }
            });
        }

		/// <summary>
		/// Marks the current profile as edited and refreshes the buttons. It expects a current
		/// profile to be loaded.
		/// </summary>
		private void ImpostaProfiloModificato()
		{
			profiloUtenteCorrente.modificato = true;
			CambioStatoForm();
		}

		private void ChkAccediTramiteCAF_CheckedChanged(object? sender, EventArgs e)
		{
			AbilitaDisabilitaInBaseAProfiloUtenza();
		}

		/// <summary>
		/// Applies the access rules. With CAF access checked, the login, password, tax-code and PIN
		/// boxes are disabled; otherwise all four are enabled, including the password even when
		/// SPID is ticked, because chkUsaSPID is not consulted here. The secret-code box is enabled
		/// for every type except AMM, so CAF or AZDEL enables it. The cast expects a KeyValuePair
		/// item, which the combo's data source provides.
		/// </summary>
		private void AbilitaDisabilitaInBaseAProfiloUtenza()
		{
			if (chkAccediTramiteCAF.Checked)
			{
				txtLogin.Enabled = false;
				txtPassword.Enabled = false;
				txtCodiceFiscale.Enabled = false;
				txtPin.Enabled = false;
			}
			else
			{
				txtLogin.Enabled = true;
				txtPassword.Enabled = true;
				txtCodiceFiscale.Enabled = true;
				txtPin.Enabled = true;
			}
			var tipologiaUtenza = ((KeyValuePair<string, string>)this.cmbTipoUtente.SelectedItem).Key;
			txtCodiceSegreto.Enabled = (tipologiaUtenza != "AMM");
		}

		private void CmbTipoUtente_SelectedIndexChanged(object? sender, EventArgs e)
		{
			AbilitaDisabilitaInBaseAProfiloUtenza();
		}

		/// <summary>
		/// Runs when the control loads. It sets the final tooltip timings and texts, then brings
		/// field enablement and the buttons in line with the current state.
		/// </summary>
		private void UcProfilo_Load(object? sender, EventArgs e)
		{
			toolTip.AutoPopDelay = 5000;
			toolTip.InitialDelay = 500;
			toolTip.ReshowDelay = 500;
			// Force the ToolTip text to be displayed whether or not the form is active.
			toolTip.ShowAlways = true;

			// Set up the ToolTip text for the Button and Checkbox.
			toolTip.SetToolTip(this.txtCodiceFiscale, "Questo campo è necessario per la richiesta di attivazione di un soggetto fiscale");
			toolTip.SetToolTip(this.txtLogin, "Codice Entratel, nome utente usato come login per l'accesso al cassetto fiscale dell'Agenzia delle Entrate");
			toolTip.SetToolTip(this.txtPassword, "Password per l'accesso al cassetto fiscale dell'Agenzia delle Entrate");
			toolTip.SetToolTip(this.txtCodiceSegreto, "Il codice segreto serve agli utenti commercialisti / delegati per poter accedere al cassetto fiscale dei propri clienti in qualità di delegato");
			toolTip.SetToolTip(this.txtRagioneSociale, "La tua ragione sociale (per la fatturazione della licenza d'uso del software)");
			toolTip.SetToolTip(this.txtCF_Piva_Fatturazione, "Il tuo codice fiscale o la partita iva (per la fatturazione della licenza d'uso del software)");
			toolTip.SetToolTip(this.txtIndirizzoFatturazione, "Il tuo indirizzo di fatturazione (per la fatturazione della licenza d'uso del software)");
			toolTip.SetToolTip(this.txtCivicoFatturazione, "Il numero civico di fatturazione (per la fatturazione della licenza d'uso del software)");
			toolTip.SetToolTip(this.txtCapFatturazione, "Il CAP di fatturazione (per la fatturazione della licenza d'uso del software)");
            toolTip.SetToolTip(this.txtLocalitaFatturazione, "La località dell'indirizzo di fatturazione (per la fatturazione della licenza d'uso del software)");
            toolTip.SetToolTip(this.cmbComunePerFatturazione, "Il comune dell'indirizzo di fatturazione (per la fatturazione della licenza d'uso del software)");
			toolTip.SetToolTip(this.txtProvinciaFatturazione, "La provincia dell'indirizzo di fatturazione (per la fatturazione della licenza d'uso del software)");
			toolTip.SetToolTip(this.txtTelefonoFatturazione, "Il tuo numero di telefono (per la fatturazione della licenza d'uso del software)");
            toolTip.SetToolTip(this.cmdRichiediLicenza, "Richiesta di attivazione della licenza d'uso del software");
            //=================================================
            AbilitaDisabilitaInBaseAProfiloUtenza();
			CambioStatoForm();
		}


		/// <summary>
		/// Opens the profile wizard modally. On OK, the wizard's profile becomes current and the
		/// grid is rebound and asked to select it by name; that selection succeeds only if the
		/// profile is in lstProfili. The tabs are then gated on its registration state. Any other
		/// result leaves everything unchanged.
		/// </summary>
		private void CreaNuovoProfilo()
		{
            
			FrmWizardProfilo f = new FrmWizardProfilo(this.formRef);
			f.ShowDialog();
			if (f.Risultato == DialogResult.OK)
			{
				this.profiloUtenteCorrente = f.profilo;
                AggiornaBindingElencoProfili(profiloUtenteCorrente.nome);
                AbilitaPagineInBaseAStato();
			}
		}

		private void AbilitaSceltaProfili(bool pAbilita)
		{
		}

		/// <summary>
		/// Gates the tabs on registration. An unregistered profile gets the user tab enabled and
		/// the credential, licence and tax-entities tabs disabled; a registered one gets the
		/// reverse. The rename button is re-enabled after its tab is processed, so it stays usable
		/// either way. The type combo is editable only for demo profiles or in debug mode.
		/// </summary>
		private void AbilitaPagineInBaseAStato()
		{
			bool registrato = profiloUtenteCorrente.utente_registrato;
			DisabilitaControlliDiUnParent(tabUtente, !registrato);
            cmdCambiaNomeProfilo.Enabled = true;
            DisabilitaControlliDiUnParent(tabAutenticazione, registrato);
			DisabilitaControlliDiUnParent(tabLicenza, registrato);
			DisabilitaControlliDiUnParent(tabSoggettiFiscali, registrato);
			cmbTipoUtente.Enabled = profiloUtenteCorrente.demo || CIstanzaScraping.modalitaDebug;
		}


        

        /// <summary>
        /// Sets Enabled to pAbilita on every descendant of pControl, depth first; true enables and
        /// false disables. It overrides enablement set earlier by other methods, such as the
        /// credential boxes handled by AbilitaDisabilitaInBaseAProfiloUtenza, so the order of these
        /// calls decides the final state.
        /// </summary>
        private void DisabilitaControlliDiUnParent(System.Windows.Forms.Control pControl, bool pAbilita)
		{
			foreach (System.Windows.Forms.Control ctrl in pControl.Controls)
			{
				ctrl.Enabled = pAbilita;
				DisabilitaControlliDiUnParent(ctrl, pAbilita);
			}
		}

		/// <summary>
		/// Maps the form state onto the buttons. In view mode, a modified profile disables New and
		/// Delete and enables Save and Cancel; an unmodified profile gets the opposite. With no
		/// current profile the state counts as unmodified. New-profile mode always uses the
		/// modified layout.
		/// </summary>
		private void CambioStatoForm()
		{
			switch (StatoForm)
			{
				case StatoFormEnum.visualizzazioneGenerica:
				default:
					{
						bool isProfiloModificato = false;
						if (profiloUtenteCorrente != null) isProfiloModificato = profiloUtenteCorrente.modificato;
						if (isProfiloModificato)
						{
							cmdNuovoProfilo.Enabled = false;
							cmdEliminaProfilo.Enabled = false;
							cmdSalvaProfilo.Enabled = true;
							cmdAnnulla.Enabled = true;
							AbilitaSceltaProfili(false);
						}
						else // Non ci sono dati da salvare
						{
							cmdNuovoProfilo.Enabled = true;
							cmdEliminaProfilo.Enabled = true;
							cmdSalvaProfilo.Enabled = false;
							cmdAnnulla.Enabled = false;
							AbilitaSceltaProfili(true);
						}
						break;
					}
				case StatoFormEnum.nuovoProfilo:
					{
						cmdNuovoProfilo.Enabled = false;
						cmdEliminaProfilo.Enabled = false;
						cmdSalvaProfilo.Enabled = true;
						cmdAnnulla.Enabled = true;
						AbilitaSceltaProfili(false);
						break;
					}
			}
		}

        /// <summary>
        /// On leaving the login box while the tax-code box is empty, a login that passes
        /// CUtility.VerificaCodiceFiscale is copied into the tax-code box. Any other login stays
        /// only in the login box.
        /// </summary>
        private void txtLogin_Leave(object? sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtCodiceFiscale.Text) && CUtility.VerificaCodiceFiscale(txtLogin.Text))
			{
				txtCodiceFiscale.Text = txtLogin.Text;
			}
         
		}

        /// <summary>
        /// Makes current the first row whose profile name matches exactly. Unlike the
        /// case-insensitive lookups in the save and rename paths, 'studio' does not match 'Studio'
        /// here. With no match the current row stays as it was, and CambiamentoProfilo then loads
        /// whichever row is current.
        /// </summary>
        private void SelezionaProfiloConNome(string pNomeProfilo)
        {
            foreach (GridViewRowInfo riga in grdProfili.Rows)
            {
                // Per accedere ai dati dell'oggetto che ha popolato la riga
                if (riga.DataBoundItem != null)
                { 
                    var profilo = riga.DataBoundItem as CConfigurazioneProfiloCaronte;
                    if (profilo != null && profilo.nome == pNomeProfilo)
                    {
                        riga.IsCurrent = true;
                        break;
                    }
                }
            }
            
            CambiamentoProfilo();
            
        }

        /// <summary>
        /// Loads the grid's current profile into the controls, refreshes the entity grid when its
        /// tab is showing, recomputes tab warnings and clears the modified flag. With
        /// pRicaricaDatiLicenza, the licence manager is first rebuilt and verified, but only if the
        /// profile already has one and both licence codes are filled. Every call in this file
        /// passes no argument, so the method never awaits and finishes before returning.
        /// </summary>
        private async void CambiamentoProfilo(bool pRicaricaDatiLicenza = false) // utilizzato al cambiamento della riga della grid
        {
            profiloUtenteCorrente = GetProfiloSelezionato();
            if (profiloUtenteCorrente != null)
			{
				if (pRicaricaDatiLicenza)
                {
                    if (profiloUtenteCorrente != null && profiloUtenteCorrente.gestoreLicenza != null && !string.IsNullOrEmpty(profiloUtenteCorrente.codice_licenza) && !string.IsNullOrEmpty(profiloUtenteCorrente.password_licenza))
                    {
                        profiloUtenteCorrente.gestoreLicenza = new CGestoreLicenze(profiloUtenteCorrente.codice_licenza, profiloUtenteCorrente.password_licenza, AppCaronte.Session.attivaGestioneLicenze);
                        await profiloUtenteCorrente.gestoreLicenza.VerificaLicenza(pAggiornaAncheCondominiDaCrm: false, pMostraMessaggiInterattivi: false);
                    }
                }
                CaricaDatiProfilo(profiloUtenteCorrente);
                if (this.multiTab.SelectedPage == this.tabSoggettiFiscali) AggiornaGridSoggettiFiscali();
                ImpostaWarningsSuTab();
                profiloUtenteCorrente.modificato = false;
            }
        }

		/// <summary>
		/// Returns the profile bound to the grid's current row, or null when there is no current
		/// row or its item is not a profile.
		/// </summary>
		public CConfigurazioneProfiloCaronte? GetProfiloSelezionato()
		{
			if (grdProfili.CurrentRow != null)
			{
				return grdProfili.CurrentRow.DataBoundItem as CConfigurazioneProfiloCaronte;
			}
			else
			{
				return null;
			}
		}

		/// <summary>
		/// With SPID ticked only the password box is disabled; the login and PIN boxes stay as they
		/// are.
		/// </summary>
		private void ChkUsaSPID_CheckedChanged(object? sender, EventArgs e)
		{
			txtPassword.Enabled = !chkUsaSPID.Checked;
		}

		/// <summary>
		/// Asks whether to save when the current profile has unsaved edits. An unmodified profile
		/// returns true without asking, and answering No returns false. Yes saves under the name in
		/// txtNomeProfilo and reselects that name. Non-empty message and title arguments replace
		/// the default texts.
		/// </summary>
		private bool VerificaESalvaSeProfiloHaModifiche(bool pConsideraEsitoSalva = true, string pMessaggio = "", string pTitolo = "")
		{
			bool esito = true;
			if (profiloUtenteCorrente.modificato)
			{
				string titolo = "Salvataggio modifiche profilo";
				string messaggio = "Sono presenti modifiche non salvate\n\r\n\rVuoi salvare le modifiche ?";
				if (!string.IsNullOrEmpty(pMessaggio)) messaggio = pMessaggio;
				if (!string.IsNullOrEmpty(pTitolo)) titolo = pTitolo;

				if (MessageBox.Show(messaggio, titolo, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
				{
					var esitoSalva = SalvataggioProfilo(txtNomeProfilo.Text, false, txtNomeProfilo.Text);
					if (pConsideraEsitoSalva) esito = esitoSalva.esito != EsitoOperazioneEnum.OK;
				}
				else
				{
					esito = false;
				}
			}
			return esito;
		}

		/// <summary>
		/// Verifies the licence typed in the licence boxes, not the saved values: a new manager is
		/// built from them and run behind a progress form. On success with licence management
		/// active, the company name is shown and new entities are pulled from the CRM and listed.
		/// Only this success path reaches SalvaConfigurazione, because every early return skips it.
		/// </summary>
		private async void AggiornaLicenza(bool pSalvaAncheProfilo = true)
        {
			// Declining to save stops here. Because pConsideraEsitoSalva is false, choosing Yes
			// continues whatever the save's outcome.
			if (!VerificaESalvaSeProfiloHaModifiche(false)) return;
			if (profiloUtenteCorrente == null)
			{
				CUtility.CaronteMessageBox("Non è stato selezionato alcun profilo utente", "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}

			profiloUtenteCorrente!.gestoreLicenza = new CGestoreLicenze(txtCodiceLicenza.Text, txtPasswordLicenza.Text, AppCaronte.Session.attivaGestioneLicenze);
            var result = await FrmProgress.MostraForm("Verifica licenza", "Verifica Licenza...", this.formRef.getForm(),
                       profiloUtenteCorrente!.gestoreLicenza.VerificaLicenzaConMessaggiInterattivi);

            // Copied before the result is checked, so a failed verification can still switch
            // licence management on or off for the session.
            AppCaronte.Session.attivaGestioneLicenze = profiloUtenteCorrente!.gestoreLicenza.attivaGestioneLicenze;
            if (result.esito != EsitoOperazioneEnum.OK)
            {
                CUtility.CaronteMessageBox("La licenza non è valida o è scaduta. Si prega di registrare il prodotto.", "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                formRef.MostraNascondiSpinner(false, "");
                return;
            }

            CUtility.CaronteMessageBox($"La validazione della licenza è avvenuta con successo.", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
            formRef.MostraNascondiSpinner(false, "");
            if (profiloUtenteCorrente!.gestoreLicenza.attivaGestioneLicenze && profiloUtenteCorrente != null)
            {
                // Setting this box raises TextChanged, so the profile is marked modified and Save
                // becomes enabled.
                txtRagioneSociale.Text = profiloUtenteCorrente.gestoreLicenza.datiLicenza.ragioneSociale;
                formRef.MostraNascondiSpinner(true, "Aggiorna Lista Condomini...");
                var condominiAggiunti = await profiloUtenteCorrente.gestoreLicenza.AggiornaListaCondominiDaCrm(profiloUtenteCorrente);
                formRef.MostraNascondiSpinner(false, "");
                if (condominiAggiunti == null)
                {
                    CUtility.CaronteMessageBox("Impossibile ottenere dal Crm la lista dei soggetti fiscali.", "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else if (condominiAggiunti.Count() > 0)
                {
                    CUtility.CaronteMessageBox($"Sono stati trovati {condominiAggiunti.Count.ToString()} nuovi soggetti fiscali associati al profilo utente.", "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Information);

                    // Only the newly added entities are shown, with selection turned off and all
                    // of the session's profiles passed in.
                    await new UcListaSoggettiFiscali(this.formRef, OperazioniDisponibiliEnum.nonDefinito, this)
                        { AttivaSelezione = false, MostraSoloUltimiAggiunti = true, listaSoggettiUltimiAggiunti = condominiAggiunti, listaProfili = AppCaronte.Session.settings.lstProfili }
                        .MostraForm();
                }
            }
            
            TestScrapingLauncher.Classi.CComuniStatiche.SalvaConfigurazione();
        }
		
		private void cmdAttivaLicenza_Click(object sender, EventArgs e) => AggiornaLicenza(true);

        /// <summary>
        /// Writes every profile field into its control. All writes run with disabilitaEventiChange
        /// set, and the finally block clears it even if a write throws, so later user edits are
        /// tracked again. Afterwards the modified flag is cleared and the tabs are gated on
        /// registration. A null profile leaves the controls untouched.
        /// </summary>
        private void CaricaDatiProfilo(CConfigurazioneProfiloCaronte? profilo)
        {
            if (profilo != null)
            {
                try
                {
                    disabilitaEventiChange = true;
                                        
                    txtCodiceLicenza.Text = profilo.codice_licenza;
                    txtPasswordLicenza.Text = profilo.password_licenza;
                    txtRagioneSociale.Text = profilo.gestoreLicenza?.datiLicenza.ragioneSociale;
                    
                    // '000001' is treated as the demo licence code: the description box shows the
                    // demo label and the company name is blanked.
                    if(txtCodiceLicenza.Text == "000001")
                    {
                        txtDescrizioneLicenza.Text = "LICENZA DEMO";
                        txtRagioneSociale.Text = "";  // La ragione sociale non deve essere presente per la demo
                    }

                    txtNomeProfilo.Text = profilo.nome;
                    txtLogin.Text = profilo.utente;
                    txtCodiceFiscale.Text = profilo.codice_fiscale;
                    txtPassword.Text = profilo.password;
                    txtPin.Text = profilo.pin;
                    txtCodiceSegreto.Text = profilo.codiceSegreto;
                    txtDataScadenzaPassword.Value = profilo.dataora_scadenza_password;
                    chkUsaSPID.Checked = profilo.usa_SPID;
                    // The enum is turned into the combo index set by the tipologieUtenza order.
                    // Any other value keeps the previous selection.
                    if (profilo.tipologiaUtenzaEnum == TipologiaUtenza_Enum.amm)
                        cmbTipoUtente.SelectedIndex = 0;
                    else if (profilo.tipologiaUtenzaEnum == TipologiaUtenza_Enum.caf)
                        cmbTipoUtente.SelectedIndex = 1;
                    else if (profilo.tipologiaUtenzaEnum == TipologiaUtenza_Enum.azDel)
                        cmbTipoUtente.SelectedIndex = 2;

                    // parametri di fatturazione
                    txtCF_Piva_Fatturazione.Text = profilo.cf_piva_fatturazione;
                    txtIndirizzoFatturazione.Text = profilo.indirizzo_fatturazione;
                    txtCivicoFatturazione.Text = profilo.civico_fatturazione;
                    txtCapFatturazione.Text = profilo.cap_fatturazione;
                    txtLocalitaFatturazione.Text = profilo.localita_fatturazione;
                    // The stored municipality code is resolved to a municipality and selected in
                    // the combo. The same is done for the administrator combo further down.
                    CIstanzaScraping.ComuniItaliaImpostaSelectedItem(cmbComunePerFatturazione, CIstanzaScraping.getComuneDaCodiceCatastale(profilo.codice_istat_comune_fatturazione));
                    txtProvinciaFatturazione.Text = profilo.provincia_fatturazione;
                    txtEmailFatturazione.Text = profilo.email_fatturazione;
                    // The billing email can be edited only for the Gartevia brand. For every other
                    // brand it is shown but read-only.
                    txtEmailFatturazione.Enabled = AppCaronte.Session.Brand == EnumBrandSoftware.Gartevia;
                    txtEmailFatturazione.ReadOnly = AppCaronte.Session.Brand != EnumBrandSoftware.Gartevia;
                    txtPecFatturazione.Text = profilo.pec_fatturazione;
                    txtTelefonoFatturazione.Text = profilo.telefono_fatturazione;
                    // This assignment decides what txtRagioneSociale finally shows. The saved
                    // billing company name replaces the licence-derived and demo values set above.
                    txtRagioneSociale.Text = profilo.ragsoc_fatturazione;
                    chkPrivacy.Checked = profilo.utente_registrato;
                    txtEmailUtente.Text = profilo.email_utente;
                    txtSdiFatturazione.Text = profilo.sdi_fatturazione;
                    chkUtenteRegistrato.Checked = profilo.utente_registrato;

                    // Email settings
                    txtSmtpServer.Text = profilo.server_smtp;
                    // The numeric port is shown as its decimal text, so 587 appears as '587';
                    // SalvataggioProfilo converts it back.
                    txtSmtpPort.Text = profilo.porta_smtp.ToString();
                    txtUserSmtp.Text = profilo.utente_smtp;
                    txtPasswordSmtp.Text = profilo.password_smtp;
                    chkUsaSSL.Checked = profilo.usa_tls_smtp;
                    txtNomeMittentePec.Text = profilo.nome_mittente_smtp;
                    txtDescrizioneAccountPec.Text = profilo.descrizione_smtp;
                    txtEmailMittentePec.Text = profilo.email_mittente_smtp;
                    txtIndirizzoRispostaPec.Text = profilo.indirizzo_risposta_smtp;
                    // credenziali V-MEET 
                    txtLoginVmeet.Text = profilo.login_vmeet;
                    txtPasswordVMeet.Text = profilo.password_vmeet;
                    // credenziali T-Phone
                    txtLoginTPhone.Text = profilo.login_tphone;
                    txtPasswordTPhone.Text = profilo.password_tphone;
                    // credenziali MrDoc
                    txtLoginMrDoc.Text = profilo.login_mrdoc;
                    txtPasswordMrDoc.Text = profilo.password_mrdoc;
                    // credenziali QrTime
                    txtLoginQrTime.Text = profilo.login_qrtime;
                    txtPasswordQrTime.Text = profilo.password_qrtime;
                    // credenziali Postalizzazione
                    txtLoginPostalizzazione.Text = profilo.login_postalizzazione;
                    txtPasswordPostalizzazione.Text = profilo.password_postalizzazione;
                    // Only a URL present in the session's provider list is selected. Any other
                    // value, including null, clears the selection, and a later save then stores
                    // null as the profile's URL.
                    var urlPostalizzazione = AppCaronte.Session.ListaUrlPostalizzazione.FirstOrDefault(x=> x.Url == profilo.url_postalizzazione);
                    if (urlPostalizzazione != null)
                    {
                        cmbPostalizzatore.SelectedValue = urlPostalizzazione.Url;
                    }
                    else
                    {
                        cmbPostalizzatore.SelectedValue = null;
                    }
                    chkDemo.Checked = profilo.demo;
                    // Debug mode shows and enables the demo checkbox. Outside debug mode the
                    // checkbox keeps whatever visibility it already has.
                    if (CIstanzaScraping.modalitaDebug)
                    {
                        chkDemo.Visible = true;
                        chkDemo.Enabled = true;
                    }
                    txtDataInserimento.Value = profilo.data_inserimento;

                    // parametri di amministratore
                    txtCF_PivaAmm.Text = profilo.cf_piva_amm;
                    txtIndirizzoAmm.Text = profilo.indirizzo_amm;
                    txtCivicoAmm.Text = profilo.civico_amm;
                    txtCapAmm.Text = profilo.cap_amm;
                    txtLocalitaAmm.Text = profilo.localita_amm;
                    CIstanzaScraping.ComuniItaliaImpostaSelectedItem(cmbComuneAmm, CIstanzaScraping.getComuneDaCodiceCatastale(profilo.codice_istat_comune_amm));
                    txtProvinciaAmm.Text = profilo.provincia_amm;
                    txtPecAmm.Text = profilo.pec_amm;
                    txtEmailAmm.Text = profilo.email_amm;
                    txtTelefonoAmm.Text = profilo.telefono_amm;
                    txtRagioneSocialeAmm.Text = profilo.ragsoc_amm;
                }
                finally
                {
                    disabilitaEventiChange = false; 
                }
                // The flag is cleared only after the controls are filled, and the tab gates are
                // reapplied for this profile's registration state.
                txtNomeProfilo.Focus();
                profilo.modificato = false;
                AbilitaPagineInBaseAStato();
            }
        }

        /// <summary>
        /// Saves the controls into a profile and returns an outcome. In new-profile mode, an
        /// existing name (compared case-insensitively) is overwritten only after confirmation;
        /// otherwise a new profile is appended. In other modes the profile is found by the typed
        /// name, so a name no profile has returns KO. After copying every field, it persists the
        /// configuration, rebinds the grid and clears the modified flag. An exception returns KO
        /// without touching warnings or the form state.
        /// </summary>
        private CEsitoOperazione SalvataggioProfilo(string pNomeProfiloDaSalvare, bool pAggiornaDatiLicenza = true, string pNomeProfiloDaSelezionare = "", bool pMostraWarnings = true)
        {
            try 
            {
                // Validazione shows its own errors, so this path only reports KO.
                if (Validazione() == false)
                {
                    return new CEsitoOperazione() { codiceErrore = TipoErroreEnum.Generico, esito = EsitoOperazioneEnum.KO, descrizione = "Errore nella validazione dei dati" };
                }

                bool isNuovoProfilo = false; // Se valorizzato a true, il profilo è da aggiungere, altrimenti è da modificare
                if (this.StatoForm == StatoFormEnum.nuovoProfilo)
                {
                    isNuovoProfilo = true;
                    // Names are compared case-insensitively, so "Studio" and "studio" count as the
                    // same profile, as in cmdCambiaNomeProfilo's duplicate check.
                    var profiloEsistenteConStessoNome = AppCaronte.Session.settings.lstProfili.Any(x => x.nome.ToLower() == pNomeProfiloDaSalvare.ToLower());
                    if (profiloEsistenteConStessoNome)
                    {
                        var dr = MessageBox.Show($"Il profilo utente di nome '{pNomeProfiloDaSalvare}' esiste già, vuoi sovrascriverlo ?", "Attenzione", MessageBoxButtons.YesNo);
                        // No cancels with Annullata and changes nothing.
                        if (dr == DialogResult.No) return new CEsitoOperazione() { codiceErrore = TipoErroreEnum.Generico, esito = EsitoOperazioneEnum.Annullata, descrizione = "Operazione annullata" };

                        // Overwriting reuses the existing object, so the list keeps a single entry
                        // with that name. Its licence manager is dropped, so a new one is built
                        // below from the codes being saved.
                        profiloUtenteCorrente = AppCaronte.Session.settings.lstProfili.FirstOrDefault(x => x.nome.ToLower() == pNomeProfiloDaSalvare.ToLower());
                        profiloUtenteCorrente.gestoreLicenza = null;
                    }
                    else
                    {
                        profiloUtenteCorrente = new CConfigurazioneProfiloCaronte();
                        profiloUtenteCorrente.nome = pNomeProfiloDaSalvare;
                        AppCaronte.Session.settings.lstProfili.Add(profiloUtenteCorrente);
                    }
                }
                else
                {
                    // Editing looks the profile up by the name in the text box, ignoring case. For
                    // example, with 'studio' typed, a profile named 'Studio' is found and renamed
                    // to 'studio' just below.
                    profiloUtenteCorrente = AppCaronte.Session.settings.lstProfili.FirstOrDefault(x => x.nome.ToLower() == pNomeProfiloDaSalvare.ToLower());
                }

                if (profiloUtenteCorrente == null)
                {
                    return new CEsitoOperazione() { codiceErrore = TipoErroreEnum.Generico, esito = EsitoOperazioneEnum.KO, descrizione = "Errore imprevisto, non riuscito salvataggio del profilo. Profilo corrente inesistente." };

                }
                profiloUtenteCorrente.nome = pNomeProfiloDaSalvare;
                profiloUtenteCorrente.utente = this.txtLogin.Text;
                profiloUtenteCorrente.codice_fiscale = this.txtCodiceFiscale.Text;
                profiloUtenteCorrente.password = this.txtPassword.Text;
                profiloUtenteCorrente.pin = this.txtPin.Text;
                profiloUtenteCorrente.codiceSegreto = this.txtCodiceSegreto.Text;
                profiloUtenteCorrente.usa_SPID = this.chkUsaSPID.Checked;
                profiloUtenteCorrente.dataora_scadenza_password = this.txtDataScadenzaPassword.Value;
                profiloUtenteCorrente.codice_licenza = this.txtCodiceLicenza.Text;
                profiloUtenteCorrente.password_licenza = this.txtPasswordLicenza.Text;

                // CAF access is stored as false, whatever the checkbox shows.
                profiloUtenteCorrente.accedi_tramite_caf = false;
                    

                profiloUtenteCorrente.ragsoc_fatturazione = this.txtRagioneSociale.Text;
                profiloUtenteCorrente.cf_piva_fatturazione = this.txtCF_Piva_Fatturazione.Text;
                profiloUtenteCorrente.indirizzo_fatturazione = this.txtIndirizzoFatturazione.Text;
                profiloUtenteCorrente.civico_fatturazione = this.txtCivicoFatturazione.Text;
                profiloUtenteCorrente.cap_fatturazione = this.txtCapFatturazione.Text;
                profiloUtenteCorrente.localita_fatturazione = this.txtLocalitaFatturazione.Text;
                // The municipality name and code are written only when one is chosen. With an
                // empty combo the profile keeps its previous values.
                var comuneFatt = cmbComunePerFatturazione.SelectedItem as CComune_Italia;
                if (comuneFatt != null)
                {
                    profiloUtenteCorrente.comune_fatturazione = comuneFatt.nome;
                    profiloUtenteCorrente.codice_istat_comune_fatturazione = comuneFatt.codiceCatastale;
                }
                profiloUtenteCorrente.provincia_fatturazione = this.txtProvinciaFatturazione.Text;
                profiloUtenteCorrente.email_fatturazione = this.txtEmailFatturazione.Text;
                profiloUtenteCorrente.pec_fatturazione = this.txtPecFatturazione.Text;
                profiloUtenteCorrente.telefono_fatturazione = this.txtTelefonoFatturazione.Text;
                profiloUtenteCorrente.sdi_fatturazione = this.txtSdiFatturazione.Text;

                // The privacy box is ticked in the form on each save. The CheckedChanged this can
                // raise marks the profile modified, but the flag is cleared at the end of the
                // save.
                this.chkPrivacy.Checked = true;

                profiloUtenteCorrente.email_utente = this.txtEmailUtente.Text;
                profiloUtenteCorrente.utente_registrato = this.chkUtenteRegistrato.Checked;


                // Parametri di Email
                profiloUtenteCorrente.server_smtp = this.txtSmtpServer.Text;
                profiloUtenteCorrente.porta_smtp = CUtility.ConvertiStringaInInt(this.txtSmtpPort.Text);
                profiloUtenteCorrente.utente_smtp = this.txtUserSmtp.Text;
                profiloUtenteCorrente.password_smtp = this.txtPasswordSmtp.Text;
                profiloUtenteCorrente.usa_tls_smtp = this.chkUsaSSL.Checked;
                profiloUtenteCorrente.nome_mittente_smtp = this.txtNomeMittentePec.Text;
                profiloUtenteCorrente.descrizione_smtp = this.txtDescrizioneAccountPec.Text;
                profiloUtenteCorrente.email_mittente_smtp = this.txtEmailMittentePec.Text;
                profiloUtenteCorrente.indirizzo_risposta_smtp = this.txtIndirizzoRispostaPec.Text;
                // credenziali V-MEET
                profiloUtenteCorrente.login_vmeet = this.txtLoginVmeet.Text;
                profiloUtenteCorrente.password_vmeet = this.txtPasswordVMeet.Text;
                // credenziali T-Phone
                profiloUtenteCorrente.login_tphone = this.txtLoginTPhone.Text;
                profiloUtenteCorrente.password_tphone = this.txtPasswordTPhone.Text;
                // credenziali MrDoc
                profiloUtenteCorrente.login_mrdoc = this.txtLoginMrDoc.Text;
                profiloUtenteCorrente.password_mrdoc = this.txtPasswordMrDoc.Text;
                // credenziali QrTime
                profiloUtenteCorrente.login_qrtime = this.txtLoginQrTime.Text;
                profiloUtenteCorrente.password_qrtime = this.txtPasswordQrTime.Text;
                // credenziali Postalizzazione
                profiloUtenteCorrente.login_postalizzazione = this.txtLoginPostalizzazione.Text;
                profiloUtenteCorrente.password_postalizzazione = this.txtPasswordPostalizzazione.Text;
                // SelectedValue is the provider URL, or null when nothing is selected.
                profiloUtenteCorrente.url_postalizzazione = this.cmbPostalizzatore.SelectedValue as string;
                profiloUtenteCorrente.demo = this.chkDemo.Checked;
                profiloUtenteCorrente.data_inserimento = this.txtDataInserimento.Value;

                // parametri di amministratore
                profiloUtenteCorrente.ragsoc_amm = this.txtRagioneSocialeAmm.Text;
                profiloUtenteCorrente.cf_piva_amm = this.txtCF_PivaAmm.Text;
                profiloUtenteCorrente.indirizzo_amm = this.txtIndirizzoAmm.Text;
                profiloUtenteCorrente.civico_amm = this.txtCivicoAmm.Text;
                profiloUtenteCorrente.cap_amm = this.txtCapAmm.Text;
                profiloUtenteCorrente.localita_amm = this.txtLocalitaAmm.Text;
                var comuneAmm = cmbComuneAmm.SelectedItem as CComune_Italia;
                if (comuneAmm != null)
                {
                    profiloUtenteCorrente.comune_amm = comuneAmm.nome;
                    profiloUtenteCorrente.codice_istat_comune_amm = comuneAmm.codiceCatastale;
                }
                
                profiloUtenteCorrente.provincia_amm = this.txtProvinciaAmm.Text;
                profiloUtenteCorrente.email_amm = this.txtEmailAmm.Text;
                profiloUtenteCorrente.pec_amm = this.txtPecAmm.Text;
                profiloUtenteCorrente.telefono_amm = this.txtTelefonoAmm.Text;

                txtNomeProfilo.Focus();

                // Converts the index back to the enum, mirroring CaricaDatiProfilo. With no
                // selection (index -1) the stored type is kept.
                if (this.cmbTipoUtente.SelectedIndex == 1)
                    profiloUtenteCorrente.tipologiaUtenzaEnum = TipologiaUtenza_Enum.caf;
                else if (this.cmbTipoUtente.SelectedIndex == 0)
                    profiloUtenteCorrente.tipologiaUtenzaEnum = TipologiaUtenza_Enum.amm;
                else if (this.cmbTipoUtente.SelectedIndex == 2)
                {
                    profiloUtenteCorrente.tipologiaUtenzaEnum = TipologiaUtenza_Enum.azDel;
                }

                // A profile without a licence manager gets one built from the saved codes and the
                // session's licence-management flag.
                if (profiloUtenteCorrente.gestoreLicenza == null)
                {
                    profiloUtenteCorrente.gestoreLicenza = new CGestoreLicenze(profiloUtenteCorrente.codice_licenza, profiloUtenteCorrente.password_licenza, AppCaronte.Session.attivaGestioneLicenze);
                }

                // From this point the configuration is already persisted, so an exception raised
                // later still returns KO even though the data was saved.
                TestScrapingLauncher.Classi.CComuniStatiche.SalvaConfigurazione();
                if (profiloUtenteCorrente.gestoreLicenza == null & pAggiornaDatiLicenza == true
                    && string.IsNullOrEmpty(profiloUtenteCorrente.codice_licenza) == false && string.IsNullOrEmpty(profiloUtenteCorrente.password_licenza) == false)
                {
                    AggiornaLicenza(false);
                }
                // Chooses the row to select after rebinding: a new profile's own name, otherwise
                // pNomeProfiloDaSelezionare when given, otherwise none. With none, the grid keeps
                // its default row and the controls are not reloaded.
                if (isNuovoProfilo)
                {
                    this.AggiornaBindingElencoProfili(pNomeProfiloDaSalvare);
                }
                else if (!string.IsNullOrEmpty(pNomeProfiloDaSelezionare))
                {
                    this.AggiornaBindingElencoProfili(pNomeProfiloDaSelezionare);
                }
                else
                {
                    this.AggiornaBindingElencoProfili();
                }
                // Cleared after every write above that may have raised change events.
                profiloUtenteCorrente.modificato = false;
            }
            catch (Exception ex)
            {
                return new CEsitoOperazione { codiceErrore = TipoErroreEnum.Generico, esito = EsitoOperazioneEnum.KO, descrizione = $"Errore imprevisto durante salvataggio profilo. {ex.Message}" };
            }
            // Runs on each save that completes. Field error marks and tab warnings are cleared,
            // and warnings are recomputed only when pMostraWarnings is true; the save on row
            // change passes false.
            ResetWarningsTabs();
            if (pMostraWarnings)
            {
                ImpostaWarningsSuTab();
            }
            // Returning to view mode refreshes the buttons through the StatoForm setter.
            StatoForm = StatoFormEnum.visualizzazioneGenerica;
            AbilitaSceltaProfili(true);
            return new CEsitoOperazione { codiceErrore = TipoErroreEnum.Generico, esito = EsitoOperazioneEnum.OK, descrizione = "Profilo salvato correttamente" };
        }

        /// <summary>
        /// Rebinds the grid to a fresh BindingList over lstProfili. The data source is cleared
        /// first so the grid drops its old rows. The flag is held for the whole operation,
        /// including selection by name, so the row handlers stay silent; SelezionaProfiloConNome
        /// loads the profile itself. Without a name, profiloUtenteCorrente is not updated here, so
        /// callers follow up with CambiamentoProfilo when the controls must match the current row.
        /// </summary>
        private void AggiornaBindingElencoProfili(string pSelezionaProfiloConNome = "")
        {
            dataBindingProfiliInCorso = true;
            try
            {
                grdProfili.SuspendLayout();

                grdProfili.DataSource = null;
                _bindingListProfili = new BindingList<CConfigurazioneProfiloCaronte>(AppCaronte.Session.settings.lstProfili);
                grdProfili.DataSource = _bindingListProfili;
                
                grdProfili.ResumeLayout();
                grdProfili.Refresh();

                if (!string.IsNullOrEmpty(pSelezionaProfiloConNome))
                {
                    SelezionaProfiloConNome(pSelezionaProfiloConNome);
                }
            }
            finally
            {
                dataBindingProfiliInCorso = false;
            }
        }

		/// <summary>
		/// Deletes the current profile after confirmation. Besides the object itself, every profile
		/// with the same name, licence code and user email is removed. The configuration is then
		/// persisted, the main form reloads it, the grid is rebound, and whichever row becomes
		/// current is loaded.
		/// </summary>
		private void cmdEliminaProfilo_Click(object sender, EventArgs e)
		{
			if (profiloUtenteCorrente != null)
			{
				if (CUtility.CaronteMessageBox($"Sei sicuro di voler eliminare il profilo utente '{profiloUtenteCorrente.nome}' ?", "Eliminazione profilo utente", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == false)
					return;

				AppCaronte.Session.settings.lstProfili.Remove(profiloUtenteCorrente);
				AppCaronte.Session.settings.lstProfili.RemoveAll(p=> p.nome == profiloUtenteCorrente.nome && p.codice_licenza == profiloUtenteCorrente.codice_licenza && p.email_utente == profiloUtenteCorrente.email_utente);
                TestScrapingLauncher.Classi.CComuniStatiche.SalvaConfigurazione();
				this.formRef.CaricaConfigurazione(false);

                AggiornaBindingElencoProfili();
                CambiamentoProfilo();
            }
		}

		private async void cmdRicaricaDatiLicenze_Click(object sender, EventArgs e)
		{
			await this.formRef.RicaricaDatiLicenze(false);
		}

		private void cmdShowCodiceSegreto_Click(object sender, EventArgs e)
		{
			MostraCodiceSegreto = !MostraCodiceSegreto;
			txtCodiceSegreto.PasswordChar = MostraCodiceSegreto ? '\0' : '*';
		}

        /// <summary>
        /// Saves pending edits before opening the entity list, so the list starts from the data in
        /// the controls. It saves again after the list closes, so changes made there are persisted
        /// with the profile.
        /// </summary>
        private async void ApriPopupSoggettiFiscali()
        {
            if (profiloUtenteCorrente.modificato)
            {
                SalvataggioProfilo(txtNomeProfilo.Text, false, profiloUtenteCorrente.nome);
            }
            await new UcListaSoggettiFiscali(this.formRef, OperazioniDisponibiliEnum.nonDefinito, this)
                {
                    listaProfili = new List<CConfigurazioneProfiloCaronte>() { profiloUtenteCorrente },
                    ConsentiModificaSoggettiFiscali = true,
                    MostraAncheRappresentanteLegale = true,
                    DisattivaControlloServizi = true,
                    AutoInserimentoSeVuoti = true,
                    AttivaSelezione = true
                }
                .MostraForm();
            SalvataggioProfilo(txtNomeProfilo.Text, false, profiloUtenteCorrente.nome);
        }

        /// <summary>
        /// Extracts tax entities from the tax portal for the current profile, then sends them to
        /// the CRM. The confirmation is asked before the profile check. Any result above OK in the
        /// enum order counts as a failure and skips the CRM step. The configuration is persisted in
        /// both cases.
        /// </summary>
        private async void cmdEstraiCondomini_Click(object sender, EventArgs e)
        {
            if (!CUtility.CaronteMessageBox("Attenzione: questa operazione accederà a tutte le 'utenze di lavoro' associate all'account AdE di tipo 'incaricato' per prelevare i dati anagrafici attualmente presenti.\n\nL'operazione potrebbe richiedere alcuni minuti, a seconda del numero di incarichi presenti.\n\nSei sicuro di voler procedere?", "Conferma", MessageBoxButtons.YesNo, MessageBoxIcon.Information)) return;
            if (profiloUtenteCorrente == null)
            {
                CUtility.CaronteMessageBox("Non risulta essere selezionato alcun profilo utente.", "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            var risultato = await FrmProgress.MostraFormConParametroOggetto<CConfigurazioneProfiloCaronte>("",
                "Recupero dati soggetti fiscali da portale AdE...", this.formRef.getForm(), profiloUtenteCorrente, formRef.EstraiCondominiEAggiornaDati);
            if (risultato.esito > EsitoOperazioneEnum.OK)
            {
                CUtility.CaronteMessageBox("Si è verificato un errore durante l'estrazione dei soggetti fiscali presenti nel sito Agenzia delle Entrate.", "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                await FrmProgress.MostraFormConParametroOggetto<CConfigurazioneProfiloCaronte>("",
                    "Invio soggetti fiscali a Crm...", this.formRef.getForm(), profiloUtenteCorrente, formRef.InviaSoggettiACrm);
            }
            TestScrapingLauncher.Classi.CComuniStatiche.SalvaConfigurazione();
        }
        
		
		/// <summary>
		/// Writes a CSV template containing only a header line of twelve semicolon-separated column
		/// names, then starts the saved file through Process.Start. These names must match the ones
		/// cmdImportSoggettiDaCsv_Click looks up. Cancelling the dialog writes nothing.
		/// </summary>
		private void GenerazioneTemplateCSV()
		{
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = "CSV file (*.csv)|*.csv| All Files (*.*)|*.*";
            saveFileDialog.FileName = "ImportazioneSoggettiFiscali.csv";
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                // Creo il file csv
                var sw = new StreamWriter(saveFileDialog.FileName);
                sw.WriteLine("Nome;Codice Fiscale;Partita Iva;Codice Fiscale Legale Rappresentante;Presso;Indirizzo;Civico;CAP;Comune;Localita;Provincia;Nazione");
                sw.Close();

                // Mi faccio aprire il csv appena creato
                Process.Start(saveFileDialog.FileName);
            }
		}

		/// <summary>
		/// Imports tax entities from a semicolon-separated file. The header row names the DataTable
		/// columns, and each non-empty line after it becomes a row, split on every semicolon with
		/// no quoting. A locked file, or an empty first line, stops the import with a message
		/// before anything changes.
		/// </summary>
		private void cmdImportSoggettiDaCsv_Click(object? sender, EventArgs e)
		{
            var fileDialog = new OpenFileDialog();
			fileDialog.Filter = "csv files(*.csv)|*.csv|All files(*.*)|*.*";
			fileDialog.FileName = "ImportazioneSoggettiFiscali.csv";
            if(fileDialog.ShowDialog()== DialogResult.OK)
            {
				// Controllo se il file non è bloccato da altri programmi
                if(CUtility.IsFileLocked(fileDialog.FileName))
                {
					CUtility.CaronteMessageBox("Il file: " + CUtility.StrRepeat(Environment.NewLine, 2) + fileDialog.FileName + CUtility.StrRepeat(Environment.NewLine, 2) +
                        "E' attualmente in uso da un altro programma. Chiuderlo prima di importarlo.", "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }

                // Provo a leggere il file riga per riga e lo inserisco all'interno di una data table
                var dt = new DataTable();
                using(var reader = new StreamReader(fileDialog.FileName))
                {
                    // Mi prendo la prima riga per determinare il numero di colonne
                    var prima_riga = reader.ReadLine();
                    // An empty file, or a blank first line, ends the import here; no profile data
                    // has been touched yet.
                    if(string.IsNullOrEmpty(prima_riga))
                    {
					    CUtility.CaronteMessageBox("Il file da importare non contiene dati", "", 
                        MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }
                    // Splitto la riga di intestazione per determinare il numero di colonne
                    var intestazioneColonne = prima_riga.Split(';');
                    if(intestazioneColonne.Count() == 0)
                    {
					    CUtility.CaronteMessageBox("Il file csv da importare non contiene le intestazioni delle colonne", "", 
                        MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }
                    foreach(var nomeColonna in intestazioneColonne)
                    {
                        // A repeated header name makes Columns.Add throw, which ends the import.
                        dt.Columns.Add(nomeColonna);  
                    }

                    // Aggiungo le righe
                    while(!reader.EndOfStream)
                    {
                        var riga = reader.ReadLine();
                        // Blank lines are skipped, so the row numbers in error messages count data
                        // rows from 1, not file lines.
                        if(!string.IsNullOrEmpty(riga))
                        {
                            // Splitto la riga nei suoi campi
                            var campi = riga.Split(';');
                            var nuovaRiga = dt.NewRow();
                            // Fields beyond the header's columns are ignored; a shorter row
                            // leaves the remaining cells empty.
                            for(int i = 0; i < dt.Columns.Count; i++)
                            {
                                nuovaRiga[i] = i < campi.Count() ? campi[i] : "";
                            }
                            dt.Rows.Add(nuovaRiga);
                        }
                    }
                }

                // Leggo la data table in cui ho inserito tutte le righe e aggiorno l'elenco dei soggetti fiscali
                var errori = new List<string>();
                int indexRiga = 0;
                int soggettiFiscaliImportati = 0;
                // Rows are read by header name, so the columns may appear in any order, but a
                // header lacking a name read below makes that lookup throw. Rows with neither a
                // tax code nor a VAT number are listed as errors and skipped. For AMM profiles,
                // rows without the legal representative's code are skipped the same way.
                if(dt.Rows.Count > 0)
                {
                    var prima_progressiva_non_valida = true;
                    foreach(DataRow dr in dt.Rows)
                    {
                        indexRiga++;
                        var daImportare = new CSoggettoFiscale(dr.Field<string>("Nome").Trim(), dr.Field<string>("Codice Fiscale").Trim());
                        // senza codice fiscale vale la partita iva
                        if (string.IsNullOrEmpty(daImportare.cf_piva)) daImportare.cf_piva = dr.Field<string>("Partita Iva").Trim();
                        daImportare.codice_fiscale_rappresentante = dr.Field<string>("Codice Fiscale Legale Rappresentante").Trim();
                        daImportare.presso = dr.Field<string>("Presso").Trim(); 
                        daImportare.indirizzo = dr.Field<string>("Indirizzo").Trim();
                        daImportare.civico = dr.Field<string>("Civico").Trim();
                        daImportare.cap = dr.Field<string>("CAP").Trim();
                        daImportare.comune = dr.Field<String>("Comune").Trim();
                        // The municipality code is looked up from the name given in the file.
                        daImportare.codice_catastale_comune = CIstanzaScraping.OttieniCodiceCatastaleDaNome(daImportare.comune);
                        daImportare.localita = dr.Field<string>("Localita").Trim();
                        daImportare.provincia = dr.Field<string>("Provincia").Trim();
                        daImportare.nazione = dr.Field<string>("Nazione").Trim();
                        
                        if (string.IsNullOrEmpty(daImportare.cf_piva))
                        {
                            errori.Add($"Riga:{indexRiga} - La partita iva o il codice fiscale del soggetto fiscale sono obbligatori.");
                            continue;
                        }
                        if (profiloUtenteCorrente!.tipologiaUtenzaEnum == TipologiaUtenza_Enum.amm && string.IsNullOrEmpty(daImportare.codice_fiscale_rappresentante))
                        {
                            errori.Add($"Riga:{indexRiga} - Il codice fiscale del legale rappresentante è obbligatorio.");
                            continue;
                        }
                        // Fix colonne con codice fiscale e partita iva numerici che vengono passati per numerici al file csv 
                        if (daImportare.cf_piva.Trim().Length > 0 && CUtility.IsDigitsOnly(daImportare.cf_piva) && daImportare.cf_piva.Trim().Length < 11)
                        {
                            if(prima_progressiva_non_valida)
                            {
                                MessageBox.Show($"Riga:{indexRiga} il campo 'Codice Fiscale' ({daImportare.cf_piva}) ha un numero di caratteri inferiore agli 11 caratteri necessari, saranno aggiunti '0' all'inizio fino a raggiungere gli 11 caratteri.");
                                prima_progressiva_non_valida = false;
                            }
                            // An all-digit code shorter than 11 characters is padded with leading
                            // zeros, so '123456789' becomes '00123456789'. The notice uses one
                            // flag shared by both padding checks, so it appears only once per
                            // import, for whichever field is padded first.
                            daImportare.cf_piva = (daImportare.cf_piva).PadLeft(11, '0');
                        }
                        if (!string.IsNullOrEmpty(daImportare.codice_fiscale_rappresentante.Trim()) && CUtility.IsDigitsOnly(daImportare.codice_fiscale_rappresentante) && daImportare.codice_fiscale_rappresentante.Trim().Length < 11)
                        {
                            if(prima_progressiva_non_valida)
                            {
                                MessageBox.Show($"Riga:{indexRiga} il campo 'Codice Fiscale Legale Rappresentante' ({daImportare.codice_fiscale_rappresentante}) è di tipo numerico ed ha un numero di caratteri inferiore agli 11 caratteri necessari, saranno aggiunti '0' all'inizio fino a raggiungere gli 11 caratteri.");
                                prima_progressiva_non_valida = false;
                            }
                            // The representative's code is padded the same way, for example
                            // '1234567890' to '01234567890'.
                            daImportare.codice_fiscale_rappresentante = (daImportare.codice_fiscale_rappresentante).PadLeft(11, '0');
                        }
                        // Every imported entity is typed as a condominium.
                        daImportare.tipo = "COND";
                        daImportare.tipoCondominio = "COND";
                        // An entity already in the profile with the same code, compared
                        // case-insensitively, is updated in place; otherwise the imported one is
                        // added. Both paths reactivate the entity, stamp the change time and clear
                        // the last CRM send time. tipoCondominio is set only on new entries, and
                        // an existing entry's stored code is not changed.
                        var esistente = profiloUtenteCorrente.listaCondominiAmministrati.FirstOrDefault(c => c.cf_piva.ToLower() == daImportare.cf_piva.ToLower());
                        if (esistente == null) {
                            esistente = daImportare;
                            esistente.attivo = true;
                            esistente.dataora_ultima_modifica = DateTime.Now;
                            esistente.dataora_ultimo_invio_crm = null;
                            // For a new entity, the access type and the privacy responsible are
                            // derived from the current profile before it joins the list.
                            esistente.setTipoAccessoDaTipoProfilo(profiloUtenteCorrente);
                            esistente.eliminato_logicamente = false;
                            profiloUtenteCorrente.CreaResponsabilePrivacySeNonEsiste(esistente);
                            profiloUtenteCorrente.listaCondominiAmministrati.Add(esistente);
                        } else
                        {
                            esistente.attivo = true;
                            esistente.dataora_ultima_modifica = DateTime.Now;
                            esistente.dataora_ultimo_invio_crm = null;
                            esistente.eliminato_logicamente = false;

                            esistente.nome = daImportare.nome;
                            esistente.tipo = daImportare.tipo;
                            esistente.codice_fiscale_rappresentante = daImportare.codice_fiscale_rappresentante;
                            esistente.presso = daImportare.presso;
                            esistente.indirizzo = daImportare.indirizzo;
                            esistente.civico = daImportare.civico;
                            esistente.cap = daImportare.cap;
                            esistente.comune = daImportare.comune;
                            esistente.codice_catastale_comune = CIstanzaScraping.OttieniCodiceCatastaleDaNome(esistente.comune);
                            esistente.localita = daImportare.localita;
                            esistente.provincia = daImportare.provincia;
                            esistente.nazione = daImportare.nazione;
                            profiloUtenteCorrente.CreaResponsabilePrivacySeNonEsiste(esistente);
                            esistente.setTipoAccessoDaTipoProfilo( profiloUtenteCorrente);
                        }
                        // Counts both added and updated entities.
                        soggettiFiscaliImportati++;
                    } 
                }
                // These size factors are static settings of FlexibleMessageBox, so they also apply
                // to later messages shown through it.
                if (errori.Count > 0) {
					FlexibleMessageBox.MAX_WIDTH_FACTOR = 0.7;
					FlexibleMessageBox.MAX_HEIGHT_FACTOR = 0.5;
					FlexibleMessageBox.Show("Si sono verificati alcuni errori, verificare formato del file csv:\n\n" +
                        String.Join(Environment.NewLine, errori.ToArray()), "Errori importazione CSV");
                }
                MessageBox.Show($"Importazione Completata{Environment.NewLine}{Environment.NewLine}Numero soggetti fiscali importati: {soggettiFiscaliImportati.ToString()}");
                // The profile is saved, and its name selected, even when nothing was imported. The
                // entity grid is reloaded only when something was imported.
                SalvataggioProfilo(txtNomeProfilo.Text, false, profiloUtenteCorrente!.nome);
                if(soggettiFiscaliImportati > 0)
                {
                    AggiornaGridSoggettiFiscali();
                }
            }
        }
        
        private void cmdModelloImportCSV_Click(object? sender, EventArgs e)
		{
			if (MessageBox.Show("Se non conosci il formato del file Csv da importare, è possibile generare un modello di file csv da compilare. Vuoi farlo Ora?", "Importazione da file csv", MessageBoxButtons.YesNo) == DialogResult.Yes)
			{
				GenerazioneTemplateCSV();
				return;
			}
		}

		/// <summary>
		/// The user tab is brought forward before the wizard opens.
		/// </summary>
		private void cmdNuovoProfilo_Click(object? sender, EventArgs e)
		{
			if (multiTab.SelectedPage != tabUtente)
			{
				multiTab.SelectedPage = tabUtente;

			}

			CreaNuovoProfilo();
		}

		/// <summary>
		/// Saves under the name in the text box and reselects it. The confirmation appears only
		/// when the save returns OK.
		/// </summary>
		private void cmdSalvaProfilo_Click(object? sender, EventArgs e)
		{
			if (SalvataggioProfilo(this.txtNomeProfilo.Text, false, this.txtNomeProfilo.Text).esito != EsitoOperazioneEnum.OK) return;
            CUtility.CaronteMessageBox($"Profilo utente '{txtNomeProfilo.Text}' salvato correttamente.", "Salvataggio profilo utente", MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		/// <summary>
		/// Discards edits after confirmation. Only saves change the profile object, so reloading it
		/// through CambiamentoProfilo after the rebind restores the last saved values into the
		/// controls.
		/// </summary>
		private void cmdAnnulla_Click(object? sender, EventArgs e)
		{
			if (!CUtility.CaronteMessageBox("Annullando si perderanno le modifiche non salvate.\n\r\n\rVuoi procedere comunque con l'annullamento delle modifiche?", "Annullamento modifiche profilo", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation)) return;
            profiloUtenteCorrente.modificato = false;
			AggiornaBindingElencoProfili(profiloUtenteCorrente.nome);
            AbilitaSceltaProfili(true);
			CambiamentoProfilo();
            StatoForm = StatoFormEnum.visualizzazioneGenerica;
			CambioStatoForm();

        }

        /// <summary>
        /// Runs VerificaCredenziali behind a progress form. On success, a DateTime other than
        /// MinValue in datoAggiuntivo is taken as the password expiry: it is shown, the profile is
        /// marked modified and then saved. If that save fails validation, the date stays unsaved.
        /// On failure the result description is shown.
        /// </summary>
        private async void cmdVerificaCredenziali_Click(object sender, EventArgs e)
        {
            var risultato = await FrmProgress.MostraForm("Titolo", "Verifica credenziali...", this.formRef.getForm(),
                   VerificaCredenziali);

            String messaggio = "";
            MessageBoxIcon icona = MessageBoxIcon.Information;
            if (risultato.esito == EsitoOperazioneEnum.OK)
            {
                messaggio = "Credenziali corrette.";
                icona = MessageBoxIcon.Information;
                if(risultato.datoAggiuntivo is DateTime dataora) {
                    if(dataora != DateTime.MinValue)
                    {
                        txtDataScadenzaPassword.Value = dataora;
                        ImpostaProfiloModificato();
                        SalvataggioProfilo(txtNomeProfilo.Text, false, profiloUtenteCorrente.nome);
                    }
                }
            }
            else
            {
                messaggio = risultato.descrizione;
                icona = MessageBoxIcon.Error;
            }
            CUtility.CaronteMessageBox(messaggio, "Verifica credenziali", MessageBoxButtons.OK, icona);
        }

        /// <summary>
        /// Checks the tax-portal login through the main form, using SPID when that box is ticked.
        /// The controls are read before the await, and because of ConfigureAwait(false) nothing
        /// after it touches controls. Exceptions become a failed outcome instead of propagating.
        /// </summary>
        public async Task<CEsitoOperazione> VerificaCredenziali()
        {
			var esito = new CEsitoOperazione();
            try
            {
				var tipoLogin = chkUsaSPID.Checked ? TipoLoginEnum.SPID : TipoLoginEnum.Credenziali;
				esito = await formRef.VerificaCredenziali(this.txtLogin.Text, this.txtPassword.Text, this.txtPin.Text, tipoLogin, true).ConfigureAwait(false);
            }
            catch (Exception excp)
            {
				esito.AssegnaEsitoDaEccezione(excp);
			}
			return esito;
        }


        #region Registrazione

        private async void cmdRichiediLicenza_Click(object sender, EventArgs e)
        {
            await Task.CompletedTask;
		}

        /// <summary>
        /// Builds an OK result with an empty description. cmdRegistrazione turns its esito into the
        /// message shown.
        /// </summary>
        private async Task<CEsitoOperazione> RegistraContatto()
        {
            CEsitoOperazione risultato = new CEsitoOperazione() { codiceErrore = TipoErroreEnum.Generico, esito = EsitoOperazioneEnum.OK, descrizione = "" };
            await Task.CompletedTask;
			return risultato;
		}

        #endregion


        /// <summary>
        /// Registers the current profile. An already registered profile asks first. The name, a
        /// formally valid email and the privacy checkbox are required, and failures go to
        /// MostraErrori with cmdNuovoProfilo. Every path past validation marks the checkbox and the
        /// profile as registered and re-gates the tabs. The checkbox change marks the profile
        /// modified, so the registration is persisted only by a later save.
        /// </summary>
        private async void cmdRegistrazione_Click(object sender, EventArgs e)
        {
			if (profiloUtenteCorrente.utente_registrato && !CUtility.CaronteMessageBox("Il profilo utente risulta già registrato.\n\r\n\rVuoi comunque ripetere la registrazione?", "Attenzione", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation)) return;
            validatore.Inizializza();
            validatore.AggiungiControllo(txtNomeProfilo);
            validatore.AggiungiControllo(txtEmailUtente);
            validatore.AggiungiControllo(chkPrivacy);
            validatore.ResettaStatoErrori();
            if (string.IsNullOrEmpty(txtNomeProfilo.Text.Trim())) validatore.SetError(txtNomeProfilo, "Inserire il nome del profilo utente.", EsitoOperazioneEnum.KO);
            if (string.IsNullOrEmpty(txtEmailUtente.Text.Trim())) validatore.SetError(txtEmailUtente, "Inserire l'indirizzo email.", EsitoOperazioneEnum.KO);
            if (!CUtility.EmailValida(txtEmailUtente.Text.Trim())) validatore.SetError(txtEmailUtente, "L'indirizzo email non è formalmente valido.", EsitoOperazioneEnum.KO);
            if (!chkPrivacy.Checked) validatore.SetError(chkPrivacy, "Per favore conferma di aver letto l'informativa sulla privacy.", EsitoOperazioneEnum.KO);
            if (validatore.StatoErrore == EsitoOperazioneEnum.KO)
            {
                validatore.MostraErrori(cmdNuovoProfilo);
                return;
            }
            // With licence management active, the contact is registered behind a progress form;
            // NonEseguito is reported as an already registered contact. Otherwise completion is
            // reported directly.
            if (AppCaronte.Session.attivaGestioneLicenze)
            {
                var result = await FrmProgress.MostraForm("Registrazione", "Registrazione contatto...", this.formRef.getForm(), RegistraContatto);
                var messaggio = "";
                MessageBoxIcon icona = MessageBoxIcon.Information;
                if (result.esito == EsitoOperazioneEnum.OK)
                {
                    messaggio = "Registrazione completata";
                    icona = MessageBoxIcon.Information;
                    
                }
                else if (result.esito == EsitoOperazioneEnum.NonEseguito)
                {
                    messaggio = "Il contatto risulta già registrato, registrazione completata.";
                    icona = MessageBoxIcon.Exclamation;

                } else
                { 
                    messaggio = result.descrizione;
                    icona = MessageBoxIcon.Error;
                }
                System.Windows.Forms.MessageBox.Show(messaggio, "Registrazione", MessageBoxButtons.OK, icona);
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("Registrazione completata", "Registrazione", MessageBoxButtons.OK, MessageBoxIcon.Information);
				this.chkUtenteRegistrato.Checked = true;
				profiloUtenteCorrente.utente_registrato = true;
			}
			this.chkUtenteRegistrato.Checked = true;
			profiloUtenteCorrente.utente_registrato = true;
			AbilitaPagineInBaseAStato();
		}

		private async void cmdImportaDaCRM_Click(object sender, EventArgs e)
		{
			await FrmProgress.MostraForm("", "Importazione soggetti da Crm...", this.formRef.getForm(), 
				CaricaListaSoggettiDaCrm);
		}

        /// <summary>
        /// Pulls new tax entities from the CRM into the current profile when licence management is
        /// active, saves and refreshes the grid. A list the CRM does not give, or an exception, is shown
        /// and returned as an error.
        /// </summary>
        public async Task<CEsitoOperazione> CaricaListaSoggettiDaCrm()
        {
            CEsitoOperazione esito = new CEsitoOperazione(EsitoOperazioneEnum.OK);
            try
            {
                // Runs only with an active licence manager. Otherwise the method goes straight to
                // persisting and refreshing the grid, and still returns OK.
                if (profiloUtenteCorrente.gestoreLicenza != null && profiloUtenteCorrente.gestoreLicenza.attivaGestioneLicenze && profiloUtenteCorrente != null)
                {
                    txtRagioneSociale.Text = profiloUtenteCorrente.gestoreLicenza.datiLicenza.ragioneSociale;
                    await Task.Delay(500);
                    this.formRef.MostraNascondiSpinner(true, "Aggiorna Lista Condomini...");
                    var condominiAggiunti = await profiloUtenteCorrente.gestoreLicenza.AggiornaListaCondominiDaCrm(profiloUtenteCorrente);
                    this.formRef.MostraNascondiSpinner(false, "");
                    if (condominiAggiunti == null)
                    {
                        esito = new CEsitoOperazione(EsitoOperazioneEnum.Errore, TipoErroreEnum.NonDefinito, "Impossibile ottenere dal Crm la lista dei soggetti fiscali.");
                        CUtility.CaronteMessageBox(esito.descrizione, "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else if (condominiAggiunti.Count() > 0)
                    {
                        CUtility.CaronteMessageBox($"Sono stati trovati {condominiAggiunti.Count.ToString()} nuovi soggetti fiscali associati al profilo utente.", "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                // Persisting and the grid refresh run on every path that does not throw, including
                // a null list from the CRM.
                TestScrapingLauncher.Classi.CComuniStatiche.SalvaConfigurazione();
                AggiornaGridSoggettiFiscali();
            }
            catch (Exception excp)
            {
                esito.AssegnaEsitoDaEccezione(excp);
                CUtility.CaronteMessageBox(excp.Message, "Errore imprevisto in CaricaListaSoggettiDaCrm", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return esito;
        }


        /// <summary>
        /// Sends the current profile's tax entities to the CRM behind a progress form. The outcome
        /// is not shown here.
        /// </summary>
        private async void cmdInviaCrm_Click(object? sender, EventArgs e)
        {
            await FrmProgress.MostraFormConParametroOggetto<CConfigurazioneProfiloCaronte>("", 
                "Invio soggetti fiscali a Crm...", this.formRef.getForm(), profiloUtenteCorrente!, formRef.InviaSoggettiACrm);
        }

        private void cmdShowUtenteSmtp_Click(object? sender, EventArgs e)
		{
			MostraUtenteSmtp = !MostraUtenteSmtp;
			txtUserSmtp.PasswordChar = MostraUtenteSmtp ? '\0' : '*';
		}
		private void cmdShowPasswordSmtp_Click(object? sender, EventArgs e)
		{
			MostraPasswordSmtp = !MostraPasswordSmtp;
			txtPasswordSmtp.PasswordChar = MostraPasswordSmtp ? '\0' : '*';
		}

		/// <summary>
		/// Sends a plain-text test message from the sender address to itself, with the account
		/// description as the display name and the current time in the body. Connecting,
		/// authenticating, sending and disconnecting all use the values in the controls, not the
		/// saved profile. Any exception becomes KO, with the full exception text as the
		/// description.
		/// </summary>
		private async Task<CEsitoOperazione> inviaMessaggioProva()
		{
			CEsitoOperazione esito = new CEsitoOperazione(EsitoOperazioneEnum.OK);
			var message = new MimeMessage();
			message.From.Add(new MailboxAddress(this.txtDescrizioneAccountPec.Text, this.txtEmailMittentePec.Text));
			message.To.Add(new MailboxAddress(this.txtDescrizioneAccountPec.Text, this.txtEmailMittentePec.Text));
			message.Subject = $"Test invio email da Caronte";
			message.Body = new TextPart("plain")
			{
				Text = $"Test invio email da Caronte, inviata in data {DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss")}"
			};
			esito.titolo = "Invio email di prova";
			try
			{

				using (var client = new SmtpClient())
				{
					await client.ConnectAsync(this.txtSmtpServer.Text, CUtility.ConvertiStringaInInt(txtSmtpPort.Text), this.chkUsaSSL.Checked);
					await client.AuthenticateAsync(txtUserSmtp.Text, txtPasswordSmtp.Text);
					await client.SendAsync(message);
					await client.DisconnectAsync(true);
				}
				esito.descrizione = "Email di prova inviata con successo.";
				esito.esito = EsitoOperazioneEnum.OK;
			} catch (Exception excp)
			{
				esito.esito = EsitoOperazioneEnum.KO;
				esito.descrizione = $"Errore imprevisto durante l'invio della mail di prova: {excp.ToString()}";
			}
			return esito;
		}


		/// <summary>
		/// The six SMTP fields are checked first and errors are shown. Only when all are filled is
		/// the message sent and its result displayed.
		/// </summary>
		private async void cmdInviaMessaggioProva_Click(object sender, EventArgs e)
		{
			if (!ValidazionePreInvioPecProva()) return;
			CUtility.CaronteMessageBox(await FrmProgress.MostraForm("Titolo", "Invio messaggio di prova...", this.formRef.getForm(), inviaMessaggioProva), 300, false);
		}

		/// <summary>
		/// Uses the server name as the account description when the description is blank.
		/// </summary>
		private void txtSmtpServer_Leave(object sender, EventArgs e)
		{
			if (this.txtDescrizioneAccountPec.Text.Trim() == "") this.txtDescrizioneAccountPec.Text = this.txtSmtpServer.Text;
		}

		/// <summary>
		/// When the sender name is blank, the SMTP user fills the sender email, sender name and
		/// reply-to. The email and reply-to boxes are overwritten even if they already hold text.
		/// </summary>
		private void txtUserSmtp_Leave(object sender, EventArgs e)
		{
			if (this.txtNomeMittentePec.Text.Trim() == "")
			{
				this.txtEmailMittentePec.Text = this.txtUserSmtp.Text;
				this.txtNomeMittentePec.Text = this.txtUserSmtp.Text;
				this.txtIndirizzoRispostaPec.Text = this.txtUserSmtp.Text;
			}
		}

		/// <summary>
		/// Fills the sender name and the reply-to from the sender email, each only when it is
		/// blank.
		/// </summary>
		private void txtEmailMittentePec_Leave(object sender, EventArgs e)
		{
			if (this.txtNomeMittentePec.Text.Trim() == "")
			{
				this.txtNomeMittentePec.Text = this.txtEmailMittentePec.Text;
			}
			if (this.txtIndirizzoRispostaPec.Text.Trim() == "")
			{
				this.txtIndirizzoRispostaPec.Text = this.txtEmailMittentePec.Text;
			}
		}

		/// <summary>
		/// On close, a modified profile prompts for saving and its name is remembered for
		/// AfterShown. Closing is always allowed, whatever the answer.
		/// </summary>
		protected override bool Closing()
        {
            if (this.profiloUtenteCorrente != null)
            {
                VerificaESalvaSeProfiloHaModifiche();
                this.formRef.UltimoNomeProfiloScelto = this.profiloUtenteCorrente.nome;
            }
            return true;
        }

		/// <summary>
		/// The show buttons on each service tab toggle masking of their own login and password
		/// boxes through the matching flag.
		/// </summary>
		private void cmdShowLoginVmeet_Click(object? sender, EventArgs e)
		{
            MostraLoginVmeet = !MostraLoginVmeet;
            txtLoginVmeet.PasswordChar = MostraLoginVmeet ? '\0' : '*';
        }

        private void cmdShowPasswordVMEET_Click(object? sender, EventArgs e)
        {
            MostraPasswordVmeet = !MostraPasswordVmeet;
            txtPasswordVMeet.PasswordChar = MostraPasswordVmeet ? '\0' : '*';
        }

        private void cmdShowLoginTPhone_Click(object? sender, EventArgs e)
        {
            MostraLoginTPhone = !MostraLoginTPhone;
            txtLoginTPhone.PasswordChar = MostraLoginTPhone ? '\0' : '*';
        }

        private void cmdPasswordTPhone_Click(object? sender, EventArgs e)
        {
            MostraPasswordTPhone = !MostraPasswordTPhone;
            txtPasswordTPhone.PasswordChar = MostraPasswordTPhone ? '\0' : '*';
        }

        private void cmdShowLoginMrDoc_Click(object? sender, EventArgs e)
        {
            MostraLoginMrDoc = !MostraLoginMrDoc;
            txtLoginMrDoc.PasswordChar = MostraLoginMrDoc ? '\0' : '*';
        }

        private void cmdShowPasswordMrDoc_Click(object? sender, EventArgs e)
        {
            MostraPasswordMrDoc = !MostraPasswordMrDoc;
            txtPasswordMrDoc.PasswordChar = MostraPasswordMrDoc ? '\0' : '*';
        }

        private void cmdShowLoginQrTime_Click(object? sender, EventArgs e)
        {
            MostraLoginQrTime = !MostraLoginQrTime;
            txtLoginQrTime.PasswordChar = MostraLoginQrTime ? '\0' : '*';
        }

        private void cmdShowPasswordQrTime_Click(object? sender, EventArgs e)
        {
            MostraPasswordQrTime = !MostraPasswordQrTime;
            txtPasswordQrTime.PasswordChar = MostraPasswordQrTime ? '\0' : '*';
        }

        /// <summary>
        /// Shows a maintenance notice only.
        /// </summary>
        private async void cmdCambioPassword_Click(object sender, EventArgs e)
        {
            CUtility.CaronteMessageBox("Funzionalità in fase di manutenzione","Cambio password");
        }

        /// <summary>
        /// Renames the current profile and saves it. Empty names and duplicates, compared
        /// case-insensitively as the save finds the profile, are refused.
        /// </summary>
        private void cmdCambiaNomeProfilo_Click(object sender, EventArgs e)
        {
            string nomeProfilo = profiloUtenteCorrente.nome;
            if (CUtility.ShowInputDialog(ref nomeProfilo, 400, 80, "Inserisci il nuovo nome del profilo") == DialogResult.OK)
            {
                if (string.IsNullOrEmpty(nomeProfilo))
                {
                    CUtility.CaronteMessageBox("Il nome del profilo non può essere vuoto.", "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                // The current profile is in the list too, so changing only the letter case, say
                // 'studio' to 'Studio', counts as a duplicate.
                if (AppCaronte.Session.settings.lstProfili.Any(p=> p.nome.ToLower() == nomeProfilo.ToLower()))
                {
                    CUtility.CaronteMessageBox("Il nome del profilo è già presente.", "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                // Renamed before saving, so SalvataggioProfilo's lookup by the new name finds this
                // same object.
                profiloUtenteCorrente.nome = nomeProfilo;
                txtNomeProfilo.Text = nomeProfilo;
                SalvataggioProfilo(nomeProfilo, false, nomeProfilo);
            }
        }

        /// <summary>
        /// Copies the licence billing fields into the administrator fields after confirmation. The
        /// billing combo's selected value is used as a municipality code and resolved for the
        /// administrator combo; with none selected, that combo is left as is. Each write raises
        /// change events, so the profile stays modified until saved.
        /// </summary>
        private void cmdCopiaDaDatiLicenza_Click(object sender, EventArgs e)
        {
            if (!CUtility.CaronteMessageBox($"Questa operazione copierà i dati della sezione 'Dati licenza' in quelli della sezione 'Dati anagrafici utente'. Vuoi procedere?",
                "Conferma operazione", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation)) return;
            
            this.txtRagioneSocialeAmm.Text = this.txtRagioneSociale.Text;
            this.txtCF_PivaAmm.Text = this.txtCF_Piva_Fatturazione.Text;
            this.txtIndirizzoAmm.Text = this.txtIndirizzoFatturazione.Text;
            this.txtCivicoAmm.Text = this.txtCivicoFatturazione.Text;
            this.txtCapAmm.Text = this.txtCapFatturazione.Text;
            var codiceComune = this.cmbComunePerFatturazione.SelectedValue?.ToString();
            if(!string.IsNullOrEmpty(codiceComune))
            {
                CIstanzaScraping.ComuniItaliaImpostaSelectedItem(this.cmbComuneAmm, CIstanzaScraping.getComuneDaCodiceCatastale(codiceComune));
            }
            this.txtLocalitaAmm.Text = this.txtLocalitaFatturazione.Text; 
            this.txtProvinciaAmm.Text = this.txtProvinciaFatturazione.Text;
            this.txtEmailAmm.Text = this.txtEmailFatturazione.Text;
            this.txtTelefonoAmm.Text = this.txtTelefonoFatturazione.Text;
            this.txtPecAmm.Text = this.txtPecFatturazione.Text;
        }
        /// <summary>
        /// Salva i dati nel formato CSV per Geco (prevede una riga per ogni condominio/soggetto con tutti i dati presenti sulla stessa riga separati da ';')
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Parametro corrente</param>
        private void cmdExportPerGeco_Click(object sender, EventArgs e)
        {
            // Reads the backing field directly. Each administered entity is converted using its
            // tax code and the administrator's company name. Cancelling the dialog writes nothing,
            // and a failed result shows its description.
            var listaCondominiPerGeco = new List<CCondominio>();
            CConfigurazioneProfiloCaronte profiloCaronteCorrente = this._profiloUtenteCorrente;

            // Inizializzo la lista dei condomini per geco con i dati dell'utente corrente nei formati previsti da 'Geco'
            foreach (var condominio in profiloCaronteCorrente.listaCondominiAmministrati)
            {
                listaCondominiPerGeco.Add(CCondominio.PerGeco(condominio.cf_piva, condominio, profiloCaronteCorrente.ragsoc_amm));
            }
            // Finestra modale/dialog che permette di scegliere il file in cui esportare i dati
            var saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = "CSV files|*.csv";
            saveFileDialog.Title = "Seleziona il file CSV in cui esportare i dati";
            saveFileDialog.FileName = "Condomini.csv";
            if (saveFileDialog.ShowDialog()== DialogResult.OK)
            {
                var filePath = saveFileDialog.FileName;

                // Chiamata alla libreria che esporta la lista dei condomini nel file indicato
                var result = CodicePerDLL.Classi.Dati.ImportDati.CGeneratoreCsvImportGeco.GeneraCsvPerGeco<CCondominio>(listaCondominiPerGeco, filePath, ";");
                if (!result.IsOk)
                {
                    CUtility.CaronteMessageBox("Errore durante l'esportazione dei dati per Geco: " + result.descrizione, "Errore esportazione dati", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                CUtility.CaronteMessageBox("Esportazione completata senza errori.", "Esportazione dati", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        #region Validazione

        /// <summary>
        /// Saving requires a profile name, registration and complete licence and administrator
        /// data. Each helper below reinitialises the shared validatore, so a missing name or
        /// registration stops the save before the helper runs.
        /// </summary>
        protected override bool Validazione(bool pSpostaInMultitab = true)
        {
            validatore.Inizializza();
            validatore.AggiungiControllo(this.txtNomeProfilo);
            validatore.AggiungiControllo(this.chkUtenteRegistrato);
            validatore.ResettaStatoErrori();
            if (string.IsNullOrEmpty(this.txtNomeProfilo.Text.Trim())) validatore.SetError(this.txtNomeProfilo, "Inserire il nome del profilo", EsitoOperazioneEnum.KO);
            // The registration error is also attached to the name box, not to the checkbox.
            if (!this.chkUtenteRegistrato.Checked) validatore.SetError(this.txtNomeProfilo, "E' necessario registrarsi.", EsitoOperazioneEnum.KO);
            if (validatore.StatoErrore == EsitoOperazioneEnum.KO)
            {
                validatore.MostraErrori(this.cmdSalvaProfilo);
                return false;
            }

            // The helper reinitialises validatore, so the state checked below reflects only the
            // licence and administrator checks.
            if (this.ValidazioneDatiLicenzaEUtente(false).IsOk == false)
            {
                validatore.MostraErrori(cmdSalvaProfilo);
            }

            if (validatore.StatoErrore == EsitoOperazioneEnum.KO)
            {
                validatore.MostraErrori(this.cmdSalvaProfilo);
            }
            return (validatore.StatoErrore == EsitoOperazioneEnum.OK);
        }

        /// <summary>
        /// Checks billing and administrator data. Email, PEC and phone are tracked only for
        /// non-Gartevia brands, but empty email and phone are still flagged for every brand. PEC is
        /// checked only when filled in. The outcome is taken from validatore.
        /// </summary>
        private CEsitoOperazione ValidazioneDatiLicenzaEUtente(bool pMostraErroriAVideo = true, bool pMostraWarnings = true)
        {
            CEsitoOperazione esito = new CEsitoOperazione { codiceErrore = TipoErroreEnum.Generico, esito = EsitoOperazioneEnum.OK, descrizione = "" };
            validatore.Inizializza();
            validatore.AggiungiControllo(this.txtRagioneSociale);
            validatore.AggiungiControllo(this.txtCF_Piva_Fatturazione);
            validatore.AggiungiControllo(this.txtIndirizzoFatturazione);
            validatore.AggiungiControllo(this.cmbComunePerFatturazione);
            validatore.AggiungiControllo(this.txtCapFatturazione);
            validatore.AggiungiControllo(this.txtProvinciaFatturazione);
            // For every brand except the one compared here, email, PEC and phone join the tracked
            // controls.
            if (TestScrapingLauncher.Classi.AppCaronte.Session.Brand != EnumBrandSoftware.Gartevia)
            {
                validatore.AggiungiControllo(this.txtEmailFatturazione);
                validatore.AggiungiControllo(this.txtPecFatturazione);
                validatore.AggiungiControllo(this.txtTelefonoFatturazione);
            }
            validatore.AggiungiControllo(this.txtRagioneSocialeAmm);
            validatore.AggiungiControllo(this.txtCF_PivaAmm);
            validatore.AggiungiControllo(this.txtIndirizzoAmm);
            validatore.AggiungiControllo(this.cmbComuneAmm);
            validatore.AggiungiControllo(this.txtCapAmm);
            validatore.AggiungiControllo(this.txtProvinciaAmm);
            if (TestScrapingLauncher.Classi.AppCaronte.Session.Brand != EnumBrandSoftware.Gartevia)
            {
                validatore.AggiungiControllo(this.txtEmailAmm);
                validatore.AggiungiControllo(this.txtPecAmm);
                validatore.AggiungiControllo(this.txtTelefonoAmm);
            }
            validatore.ResettaStatoErrori();
            if (string.IsNullOrEmpty(this.txtRagioneSociale.Text.Trim())) validatore.SetError(this.txtRagioneSociale, "Inserire la ragione sociale in 'Dati licenza'", EsitoOperazioneEnum.KO);
            if (string.IsNullOrEmpty(this.txtCF_Piva_Fatturazione.Text.Trim()))
            {
                validatore.SetError(this.txtCF_Piva_Fatturazione, "Inserire codice fiscale o partita iva in 'Dati licenza'", EsitoOperazioneEnum.KO);
            }
            else if (CUtility.VerificaFormaleCfPiva(this.txtCF_Piva_Fatturazione.Text, false).IsOk == false)
            {
                // Reached only for a non-empty code that fails the formal tax-code/VAT check.
                validatore.SetError(this.txtCF_Piva_Fatturazione, "Il codice fiscale numerico / partita iva non è formalmente corretto.", EsitoOperazioneEnum.KO);
            }
            if (string.IsNullOrEmpty(this.txtIndirizzoFatturazione.Text.Trim())) validatore.SetError(this.txtIndirizzoFatturazione, "Inserire indirizzo in 'Dati licenza'", EsitoOperazioneEnum.KO);
            if (!(this.cmbComunePerFatturazione.SelectedItem is CComune_Italia)) validatore.SetError(this.cmbComunePerFatturazione, "Inserire il comune in 'Dati licenza'", EsitoOperazioneEnum.KO);
            if (string.IsNullOrEmpty(this.txtCapFatturazione.Text.Trim())) validatore.SetError(this.txtCapFatturazione, "Inserire cap in 'Dati licenza'", EsitoOperazioneEnum.KO);
            if (string.IsNullOrEmpty(this.txtProvinciaFatturazione.Text.Trim())) validatore.SetError(this.txtProvinciaFatturazione, "Inserire provincia in 'Dati licenza'", EsitoOperazioneEnum.KO);
            // An empty email gets the 'insert' error. Only a non-empty one is checked for format.
            if (string.IsNullOrEmpty(this.txtEmailFatturazione.Text.Trim())) validatore.SetError(this.txtEmailFatturazione, "Inserire email in 'Dati licenza'", EsitoOperazioneEnum.KO);
            else if (!CUtility.EmailValida(this.txtEmailFatturazione.Text)) validatore.SetError(this.txtEmailFatturazione, "Email non valida.", EsitoOperazioneEnum.KO);
            // PEC is optional: an empty value passes.
            if (!string.IsNullOrEmpty(this.txtPecFatturazione.Text.Trim()) && !CUtility.EmailValida(this.txtPecFatturazione.Text)) validatore.SetError(this.txtPecFatturazione, "Pec non valida.", EsitoOperazioneEnum.KO);
            if (string.IsNullOrEmpty(this.txtTelefonoFatturazione.Text.Trim())) validatore.SetError(this.txtTelefonoFatturazione, "Inserire telefono in 'Dati licenza'", EsitoOperazioneEnum.KO);

            if (string.IsNullOrEmpty(this.txtRagioneSocialeAmm.Text.Trim())) validatore.SetError(this.txtRagioneSocialeAmm, "Inserire la ragione sociale in 'Dati anagrafici dell'utente'", EsitoOperazioneEnum.KO);
            if (string.IsNullOrEmpty(this.txtCF_PivaAmm.Text.Trim()))
            {
                validatore.SetError(this.txtCF_PivaAmm, "Inserire codice fiscale o partita iva in 'Dati anagrafici dell'utente'", EsitoOperazioneEnum.KO);
            }
            else if (CUtility.VerificaFormaleCfPiva(this.txtCF_PivaAmm.Text, false).IsOk == false)
            {
                validatore.SetError(this.txtCF_PivaAmm, "Il codice fiscale numerico / partita iva non è formalmente corretto.", EsitoOperazioneEnum.KO);
            }
            if (string.IsNullOrEmpty(this.txtIndirizzoAmm.Text.Trim())) validatore.SetError(this.txtIndirizzoAmm, "Inserire indirizzo in 'Dati anagrafici dell'utente'", EsitoOperazioneEnum.KO);
            if (!(this.cmbComuneAmm.SelectedItem is CComune_Italia)) validatore.SetError(this.cmbComuneAmm, "Inserire il comune in 'Dati anagrafici dell'utente'", EsitoOperazioneEnum.KO);
            if (string.IsNullOrEmpty(this.txtCapAmm.Text.Trim())) validatore.SetError(this.txtCapAmm, "Inserire cap in 'Dati anagrafici dell'utente'", EsitoOperazioneEnum.KO);
            if (string.IsNullOrEmpty(this.txtProvinciaAmm.Text.Trim())) validatore.SetError(this.txtProvinciaAmm, "Inserire provincia in 'Dati anagrafici dell'utente'", EsitoOperazioneEnum.KO);
            if (string.IsNullOrEmpty(this.txtEmailAmm.Text.Trim())) validatore.SetError(this.txtEmailAmm, "Inserire email in 'Dati anagrafici dell'utente'", EsitoOperazioneEnum.KO);
            else if (!CUtility.EmailValida(this.txtEmailAmm.Text)) validatore.SetError(this.txtEmailAmm, "Email non valida.", EsitoOperazioneEnum.KO);
            if (!string.IsNullOrEmpty(this.txtPecAmm.Text.Trim()) && !CUtility.EmailValida(this.txtPecAmm.Text)) validatore.SetError(this.txtPecAmm, "Pec non valida.", EsitoOperazioneEnum.KO);
            if (string.IsNullOrEmpty(this.txtTelefonoAmm.Text.Trim())) validatore.SetError(this.txtTelefonoAmm, "Inserire telefono in 'Dati anagrafici dell'utente'", EsitoOperazioneEnum.KO);

            if (pMostraErroriAVideo && validatore.StatoErrore == EsitoOperazioneEnum.KO)
            {
                validatore.MostraErrori(cmdSalvaProfilo);
            }
            var errori = this.validatore.GetErrori();
            if (!string.IsNullOrEmpty(errori))
            {
                esito.esito = EsitoOperazioneEnum.KO;
                esito.descrizione = errori;
            }
            // The returned outcome takes validatore's final state and error text, replacing
            // anything set above.
            esito.esito = this.validatore.StatoErrore;
            esito.descrizione = this.validatore.GetErrori();
            return esito;
        }

        /// <summary>
        /// Requires both a user name and a password, each non-empty after trimming and free of any
        /// whitespace character. For example, 'ab cd' fails with the no-spaces message and '   '
        /// with the empty one. The outcome is taken from validatore after the checks.
        /// </summary>
        private CEsitoOperazione ValidazioneUtentePasswordGenerico(TextBox pControlloUtente, TextBox pControlloPassword, bool pMostraErroriAVideo = true, bool pMostraWarnings = true)
        {
            CEsitoOperazione esito = new CEsitoOperazione { codiceErrore = TipoErroreEnum.Generico, esito = EsitoOperazioneEnum.OK, descrizione = "" };
            validatore.Inizializza();
            validatore.ResettaStatoErrori();
            validatore.AggiungiControllo(pControlloUtente);
            validatore.AggiungiControllo(pControlloPassword);
            if (string.IsNullOrEmpty(pControlloUtente.Text.Trim()))
                validatore.SetError(pControlloUtente, "Inserire il nome utente", EsitoOperazioneEnum.KO);
            else if (pControlloUtente.Text.Any(x => Char.IsWhiteSpace(x)))
            {
                validatore.SetError(pControlloUtente, "Il nome utente non deve contenere spazi.", EsitoOperazioneEnum.KO);
            }
            if (string.IsNullOrEmpty(pControlloPassword.Text.Trim()))
            {
                validatore.SetError(pControlloPassword, "Inserire la password", EsitoOperazioneEnum.KO);
            }
            else if (pControlloPassword.Text.Any(x => Char.IsWhiteSpace(x)))
            {
                validatore.SetError(pControlloPassword, "La password non deve contenere spazi.", EsitoOperazioneEnum.KO);
            }
            if (pMostraErroriAVideo && validatore.StatoErrore == EsitoOperazioneEnum.KO)
            {
                validatore.MostraErrori(cmdSalvaProfilo);
            }
            var errori = this.validatore.GetErrori();
            if (!string.IsNullOrEmpty(errori))
            {
                esito.esito = EsitoOperazioneEnum.KO;
                esito.descrizione = errori;
            }
            esito.esito = this.validatore.StatoErrore;
            esito.descrizione = this.validatore.GetErrori();
            return esito;
        }

        /// <summary>
        /// Checks the tax-portal credentials. Without SPID, login, password and PIN are each
        /// required and may not contain whitespace; with SPID only the login is required. When the
        /// checks pass for a profile saved as CAF with no secret code, and pMostraWarnings is true,
        /// a hint dialog appears. ImpostaWarningsSuTab leaves that argument at its default, so the
        /// hint can appear while a profile loads.
        /// </summary>
        private CEsitoOperazione ValidazioneCredenzialiADE(bool pMostraErroriAVideo = true, bool pMostraWarnings = true)
        {
            CEsitoOperazione esito = new CEsitoOperazione { codiceErrore = TipoErroreEnum.Generico, esito = EsitoOperazioneEnum.OK, descrizione = "" };
            validatore.Inizializza();
            validatore.ResettaStatoErrori();
            validatore.AggiungiControllo(txtLogin);
            validatore.AggiungiControllo(txtPassword);
            validatore.AggiungiControllo(txtPin);

            if (!chkUsaSPID.Checked)
            {
                if (string.IsNullOrEmpty(this.txtLogin.Text.Trim()))
                    validatore.SetError(this.txtLogin, "Inserire il nome utente per l'accesso all'ADE (Codice Fiscale/Nome Utente Fisconline/Entratel)", EsitoOperazioneEnum.KO);
                else
                if (txtLogin.Text.Any(x => Char.IsWhiteSpace(x)))
                {
                    validatore.SetError(txtLogin, "Il nome utente non deve contenere spazi.", EsitoOperazioneEnum.KO);
                }
                if (string.IsNullOrEmpty(this.txtPassword.Text.Trim()))
                {
                    validatore.SetError(txtPassword, "Inserire la password per l'accesso all'ADE", EsitoOperazioneEnum.KO);
                }
                else if (this.txtPassword.Text.Any(x => Char.IsWhiteSpace(x)))
                {
                    validatore.SetError(txtPassword, "La password non deve contenere spazi.", EsitoOperazioneEnum.KO);
                }
                if (string.IsNullOrEmpty(this.txtPin.Text.Trim()))
                {
                    validatore.SetError(txtPin, "Inserire il Codice PIN per l'accesso all'ADE", EsitoOperazioneEnum.KO);
                }
                else if (this.txtPin.Text.Any(x => Char.IsWhiteSpace(x)))
                {
                    validatore.SetError(txtPin, "Il pin non deve contenere spazi.", EsitoOperazioneEnum.KO);
                }
            }
            else
            {
                if (string.IsNullOrEmpty(this.txtLogin.Text.Trim()))
                    validatore.SetError(this.txtLogin, "Anche in caso di accesso con SPID è comunque necessario inserire il nome utente ADE (Codice Fiscale/Nome Utente Fisconline/Entratel)", EsitoOperazioneEnum.KO);
                else
                    if (txtLogin.Text.Any(x => Char.IsWhiteSpace(x)))
                {
                    validatore.SetError(txtLogin, "Il nome utente non deve contenere spazi.", EsitoOperazioneEnum.KO);
                }
            }
            if (pMostraErroriAVideo && validatore.StatoErrore == EsitoOperazioneEnum.KO)
            {
                validatore.MostraErrori(cmdSalvaProfilo);
            }
            var errori = this.validatore.GetErrori();
            if (!string.IsNullOrEmpty(errori))
            {
                esito.esito = EsitoOperazioneEnum.KO;
                esito.descrizione = errori;
            }
            if (pMostraWarnings && validatore.StatoErrore == EsitoOperazioneEnum.OK && this.profiloUtenteCorrente.tipologiaUtenzaEnum == TipologiaUtenza_Enum.caf && string.IsNullOrEmpty(this.txtCodiceSegreto.Text.Trim()))
            {
                var titolo = "Suggerimento per accesso come delegato";
                var messaggio = "Nel caso di tipologia 'CAF / Commercialista' ti suggeriamo di inserire anche il codice segreto, in quanto sarà necessario per l'accesso al cassetto fiscale di un soggetto, come delegato.";
                MessageBox.Show(messaggio, titolo, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            esito.esito = this.validatore.StatoErrore;
            esito.descrizione = this.validatore.GetErrori();
            return esito;
        }

		/// <summary>
		/// Recomputes the tab warnings. Each check reinitialises validatore, so every outcome is
		/// captured before the next check runs, and the postal check runs only when a provider is
		/// selected. A tab flagged twice keeps the later message: an unregistered profile with no
		/// entities shows the registration text on the entities tab. Credential and entity warnings
		/// are also gated by the profile's avviso flags.
		/// </summary>
		private void ImpostaWarningsSuTab()
		{
            ResetWarningsTabs();
			CEsitoOperazione datiADE = ValidazioneCredenzialiADE(false);
			CEsitoOperazione datiLicenza = ValidazioneDatiLicenzaEUtente(false);
			if (datiLicenza.IsOk == false)
			{
				SetWarningTab(tabLicenza, "Verificare di aver completato tutti i dati necessari.");
			}
			bool condizioniPerInvioEmailProvaOk = ValidazionePreInvioPecProva(false, false);
            CEsitoOperazione datiV_Meet = ValidazioneUtentePasswordGenerico(txtLoginVmeet, txtPasswordVMeet, false); 
            CEsitoOperazione datiT_Phone = ValidazioneUtentePasswordGenerico(txtLoginTPhone, txtPasswordTPhone, false);
            CEsitoOperazione datiMrDoc = ValidazioneUtentePasswordGenerico(txtLoginMrDoc, txtPasswordMrDoc, false);
            CEsitoOperazione datiQrTime = ValidazioneUtentePasswordGenerico(txtLoginQrTime, txtPasswordQrTime, false);
            CEsitoOperazione datiPostalizzazione = new CEsitoOperazione(EsitoOperazioneEnum.OK);
			if(!string.IsNullOrEmpty(cmbPostalizzatore.SelectedValue as string))
            {
                datiPostalizzazione = ValidazioneUtentePasswordGenerico(txtLoginPostalizzazione, txtPasswordPostalizzazione, false, true);
            }
			if (datiADE.IsOk == false && profiloUtenteCorrente.avviso_credenziali)
			{
				var messaggio = $"Ti consigliamo di controllare e completare la sezione relativa alle credenziali dell'Agenzia delle Entrate\n\rin quanto necessarie per tutte le operazioni che necessitano di un accesso all'account dell'Agenzia delle Entrate.\n\r\n\r{datiADE.descrizione}";
				SetWarningTab(tabAutenticazione, messaggio);
			}
			if (profiloUtenteCorrente.listaCondominiAmministrati.Count == 0  && profiloUtenteCorrente.avviso_soggetti)
			{
				string messaggio = "Non sono presenti soggetti fiscali gestiti da questo profilo utente.";
				SetWarningTab(tabSoggettiFiscali, messaggio);
			}

			if (profiloUtenteCorrente.utente_registrato == false)
			{
				SetWarningTab(tabSoggettiFiscali, "L'utente non risulta registrato. Verifica di aver inserito tutti i campi necessari. La registrazione è importante per il nostro Crm per gestire l'attivazione dei servizi e fornirti supporto.");
			}
            //Controllo affinchè il campo codice licenza non sia '000001', in questo caso informo l'utente di andarsi a registrare
            if(String.IsNullOrEmpty(profiloUtenteCorrente.codice_licenza) || String.IsNullOrEmpty(profiloUtenteCorrente.password_licenza)
              || profiloUtenteCorrente.codice_licenza == "000001" || profiloUtenteCorrente.password_licenza == "000001")
            {
                // A missing code or password, or either one equal to '000001', flags the licence
                // tab. If both licence warnings apply, this message replaces the incomplete-data
                // one.
                SetWarningTab(tabLicenza, "Sembra che la licenza d'uso del software per il profilo utente non esista o sia una licenza Demo.");
            }
			if (condizioniPerInvioEmailProvaOk == false)
			{
				string messaggio = $"Ti consigliamo di controllare e completare la sezione relativa alla configurazione dell'account invio PEC\n\rin quanto necessarie per tutte le operazioni che necessitano di effettuare richieste di DURC.";
				SetWarningTab(tabEmailSettings,messaggio);
			}
            if (datiV_Meet.IsOk == false)
            {
                string messaggio = $"Credenziali V-Meet non inserite\n \n{datiV_Meet.descrizione}";
                SetWarningTab(tabVMEET, messaggio);
            }
            if (datiT_Phone.IsOk == false)
            {
                string messaggio = $"Credenziali T-Phone non inserite\n \n{datiT_Phone.descrizione}";
                SetWarningTab(tabTPHONE, messaggio);
            }
            if (datiMrDoc.IsOk == false)
            {
                string messaggio = $"Credenziali MrDoc non inserite\n \n{datiMrDoc.descrizione}";
                SetWarningTab(tabMRDOC, messaggio);
            }
            if (datiQrTime.IsOk == false)
            {
                string messaggio = $"Credenziali QrTime non inserite\n \n{datiQrTime.descrizione}";
                SetWarningTab(tabQRTime, messaggio);
            }
            if (datiPostalizzazione.IsOk == false)
            {
                string messaggio = $"Credenziali postalizzazione non inserite\n \n{datiPostalizzazione.descrizione}";
                SetWarningTab(tabPostalizzazione, messaggio);
            }
        }

		/// <summary>
		/// Marks a tab with a 16-pixel error icon and sets its tooltip. A later call replaces both.
		/// </summary>
		private void SetWarningTab(RadPageViewPage tab, string pMessaggio)
		{
			tab.Image = new Bitmap(Properties.Resources.icons8_error_32_1, new Size(16, 16));
			tab.ToolTipText = pMessaggio;
		}

		/// <summary>
		/// Clears the validator's marks on all controls of this control, then removes every tab's
		/// icon and tooltip.
		/// </summary>
		private void ResetWarningsTabs()
		{
            validatore.ClearErrorsOnAllControls(this);
			foreach (RadPageViewPage page in multiTab.Pages)
			{
				page.Image = null;
				page.ToolTipText = "";
			}
		}

		/// <summary>
		/// Requires server, port, user, password, sender email and reply-to to be non-empty; the
		/// port's numeric form is not checked. Errors appear only with pMostraErroriAVideo, and the
		/// method returns true when all six fields are filled.
		/// </summary>
		private bool ValidazionePreInvioPecProva(bool pSpostaInMultitab = true, bool pMostraErroriAVideo = true)
		{
			validatore.Inizializza();
			validatore.AggiungiControllo(this.txtSmtpServer);
			validatore.AggiungiControllo(this.txtSmtpPort);
			validatore.AggiungiControllo(this.txtUserSmtp);
			validatore.AggiungiControllo(this.txtPasswordSmtp);
			validatore.AggiungiControllo(this.txtEmailMittentePec);
			validatore.AggiungiControllo(this.txtIndirizzoRispostaPec);
			validatore.ResettaStatoErrori();
			if (string.IsNullOrEmpty(this.txtSmtpServer.Text.Trim())) validatore.SetError(this.txtSmtpServer, "Inserire l'indirizzo del server smtp.", EsitoOperazioneEnum.KO);
			if (string.IsNullOrEmpty(this.txtSmtpPort.Text.Trim())) validatore.SetError(this.txtSmtpPort, "Inserire la porta del server smtp.", EsitoOperazioneEnum.KO);
			if (string.IsNullOrEmpty(this.txtUserSmtp.Text.Trim())) validatore.SetError(this.txtUserSmtp, "Inserire utente smtp.", EsitoOperazioneEnum.KO);
			if (string.IsNullOrEmpty(this.txtPasswordSmtp.Text.Trim())) validatore.SetError(this.txtPasswordSmtp, "Inserire password smtp.", EsitoOperazioneEnum.KO);
			if (string.IsNullOrEmpty(this.txtEmailMittentePec.Text.Trim())) validatore.SetError(this.txtEmailMittentePec, "Inserire email mittente.", EsitoOperazioneEnum.KO);
			if (string.IsNullOrEmpty(this.txtIndirizzoRispostaPec.Text.Trim())) validatore.SetError(this.txtIndirizzoRispostaPec, "Inserire indirizzo risposta.", EsitoOperazioneEnum.KO);
			if (pMostraErroriAVideo && validatore.StatoErrore == EsitoOperazioneEnum.KO)
			{
				validatore.MostraErrori(cmdSalvaProfilo);
			}
			return (validatore.StatoErrore == EsitoOperazioneEnum.OK);
		}
		#endregion

		/// <summary>
		/// Releases designer components when disposing, then lets the base class dispose.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

        #region Gestione Tasto di Aiuto

        /// <summary>
        /// Shows a help balloon for the user, credentials, licence, entities or email tab, each
        /// anchored to a relevant control after validatore is reset. Other tabs get only the base
        /// behaviour.
        /// </summary>
        protected override void HelpClick()
        {
            base.HelpClick();
            if (multiTab.SelectedPage == tabUtente)
            {
                validatore.Inizializza();
                validatore.ResettaStatoErrori();
                validatore.MostraHelp(base.GetHelpButton(), $@"
                        Benvenuto in Caronte. 
                        Prima di utilizzare l'applicazione, ti chiediamo gentilmente di registrarti 
                        inserendo la tua email e il tuo nome. 

                        Ti informiamo che la registrazione è solo a scopo di censire gli utenti che utilizzano l'applicativo
                        e non verranno utilizzati i tuoi dati per altri scopi senza il tuo esplicito consenso. 

                        Inserisci un nome e un indirizzo email validi e conferma di aver letto l'informativa sulla privacy,
                        poi fai click sul pulsante 'Registrati'.

                        Grazie per la collaborazione.

                        Contatti 'Servizio Assistenza'
                        Telefono 000 000 0000
                        FAX 000 000 0001
                        E-mail: info@assistenza.example
                    ", false, 30000);
                return;
            }
            if (multiTab.SelectedPage == tabAutenticazione)
            {
                validatore.Inizializza();
                validatore.ResettaStatoErrori();
                validatore.MostraHelp(this.cmdVerificaCredenziali, $@"
                        La sezione credenziali consente di specificare i dati necessari per il login sul portale A.d.E. 
                        E' possibile autenticarsi tramite credenziali oppure effettuare il login tramite SPID o carte.
                
                        Nel caso in cui il codice Fisconline / Entratel sia un codice fiscale, verrà riportato nel campo omonimo,
                        altrimenti si dovrà indicare anche il campo Codice fiscale.
                
                        Suggeriamo di compilare anche il campo 'Codice segreto' per i profili utente 'Caf / Commercialista', in quanto
                        necessario per l'accesso, come delegato, al cassetto fiscale dei soggetti fiscali.

                        Tramite il bottone 'Verifica credenziali' è possibile fare un test di accesso al portale A.d.E.
                        per verificare che le credenziali inserite siano corrette.
                    ", false, 30000);
                return;
            }
            if (multiTab.SelectedPage == tabLicenza)
            {
				validatore.Inizializza();
                validatore.ResettaStatoErrori();
				validatore.MostraHelp(this.cmdAttivaLicenza, $@"
                        La sezione 'Dati licenza' consente di inserire i codici licenza d'uso di questo software.
                        La licenza consente di poter utilizzare le principali funzioni dell'applicazione.
                
                        Se possiedi già un codice personale di licenza ed un codice di controllo, inseriscile negli appositi
                        campi e fai click su 'Attiva / Aggiorna licenza' per utilizzare tutte le funzioni che hai già acquistato.

                        Se vuoi registrarti come cliente compila la form 'Dati per l'acquisto di una licenza d'uso'
                        quindi fai click su 'Richiedi licenza...', potrai accedere ad una schermata in cui richiedere
                        l'attivazione di uno o più servizi. 
                        Nota: Caronte non effettua nessun tipo di transazione di acquisto informatica, stamperà soltanto
                        un modulo di richiesta attivazione servizi da inviare al nostro servizio clienti.
                    ", false, 30000);
                return;
            }
            if (multiTab.SelectedPage == tabSoggettiFiscali)
            {
                validatore.Inizializza();
                validatore.ResettaStatoErrori();
                validatore.MostraHelp(this.ucGridSoggettiFiscali, $@"
                        La sezione 'Soggetti fiscali' consente di inserire i soggetti fiscali che si vogliono gestire.
                        Nel caso di profilo utente 'Amministratore di soggettoFiscale' i soggetti fiscali saranno i condomini.
                        Nel caso di profilo utente 'Caf / Commercialista' i soggetti fiscali saranno quelli per i quali il commercialista ha una delega.
                        Nel caso di 'Amministratore delegato e libero professionista' i soggetti fiscali saranno le proprie aziende.

                        Le operazioni principali di questa applicazione richiederanno di operare su uno o più soggetti fiscali,
                        perciò si consiglia di compilare questa sezione. 
                        E' possibile inserire soggetti fiscali indicando il Codice fiscale o la partita iva.
                        E' possibile indicare come si vuole accedere al soggetto fiscale (es: Accesso come incaricato, come delegato ecc..)
                    ", false, 30000);
                return;
            }
            if (multiTab.SelectedPage == tabEmailSettings)
            {
                validatore.Inizializza();
                validatore.ResettaStatoErrori();
                validatore.MostraHelp(this.cmdInviaMessaggioProva, $@"
                        Questa pagina serve per configurare il proprio account Pec.
                        L'account Pec viene utilizzato per inviare le richieste di Durc al nostro portale.
                        Quando durante il download delle fatture oppure su tua richiesta vorrai ottenere il Durc di un fornitore
                        oppure conoscere lo stato di validità del Durc stesso, il portale avrà bisogno di inviare delle richieste 
                        tramite il tuo account Pec.

                        Nel caso la mole dei Durc da gestire fosse elevata, ti consigliamo di creare un account Pec dedicato
                        a questa gestione, in questo modo avrai meno manutenzione da fare sul tuo account Pec.
                    ", false, 30000);
                return;
            }
        }

        #endregion
    }

}
