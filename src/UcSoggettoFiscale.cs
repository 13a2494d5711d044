/*
 * Shows one CSoggettoFiscale for viewing or editing and writes the user's edits straight into that
 * object through WinForms data binding, next to a grid of its privacy officers. The constructors
 * lay out the controls and fill the lookup dictionaries. MostraForm records the object, the
 * profile and the edit mode, sets up the grid, and then waits in the host panel until a result is
 * set. AfterShown must run after MostraForm, because it reads soggettoFiscale and _profilo: it
 * fills the municipality combo, hooks the change handlers, binds the fields and clears Modificato.
 * The save button completes the wait only when Validazione passes, and MostraForm then stamps the
 * modification time if anything changed.
 */
using GecoWebScraping.Classi;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using TestScrapingLauncher.Properties;

namespace TestScrapingLauncher
{
    public partial class UcSoggettoFiscale : TestScrapingLauncher.Controlli.UcBase
    {
        /// <summary>
        /// Keeps the operation so the privacy-officer detail controls opened from the grid and the
        /// add button get the same operation.
        /// </summary>
        public UcSoggettoFiscale(TestScrapingLauncher.Classi.Interfacce.IFrmPrincipale pForm, OperazioniDisponibiliEnum pOperazione, object pPadre) : base(pForm, pOperazione, pPadre)
        {
            // _operazione is read only when this control opens UcResponsabilePrivacy.
            _operazione = pOperazione;
            Inizializzazioni();
        }


        /// <summary>
        /// Runs the same setup without calling the base constructor that takes arguments, so
        /// _operazione keeps its default value.
        /// </summary>
        public UcSoggettoFiscale()
        {
            Inizializzazioni();
        }

        /// <summary>
        /// The object being edited. The bindings write into this same instance, so the caller's
        /// object already holds the edits when MostraForm returns.
        /// </summary>
        public CSoggettoFiscale soggettoFiscale { get; set; }
        private TestScrapingLauncher.Classi.CConfigurazioneProfiloCaronte _profilo;
        private TestScrapingLauncher.Forms.Controlli.CValidatoreControlli validatore;
        /// <summary>
        /// When true, TextChanged_Controlli ignores control changes and Modificato stays as it is.
        /// </summary>
        private bool disabilitaEventiChange = false;
        private OperazioniDisponibiliEnum _operazione { get; set; }
        private bool modificabile { get; set; } = false;
        /// <summary>
        /// Set by MostraForm and read only by the duplicate tax-code check in Validazione.
        /// </summary>
        private bool inserimento;
        /// <summary>
        /// Set to true by the control change handlers and by the binding source's ListChanged
        /// event. AfterShown clears it once binding is done, and MostraForm reads it to decide
        /// whether to stamp dataora_ultima_modifica.
        /// </summary>
        private bool Modificato { get; set; } = false;
        /// <summary>
        /// Created on first use from the first bold-formatted cell's font and reused for every
        /// later owner row, so formatting does not build a new Font for each cell.
        /// </summary>
        private Font fontGrassetto;

        /// <summary>
        /// The single binding source for every field of soggettoFiscale. Its ListChanged event is
        /// what marks the form modified when the whole object is refreshed.
        /// </summary>
        private System.Windows.Forms.BindingSource bindingSource_form = new System.Windows.Forms.BindingSource();
        private Dictionary<string, string> tipoSoggettoFiscale = new Dictionary<string, string>();
        /// <summary>
        /// Maps each AccediCome_Enum value to its display text. The combo shows the text and binds
        /// the enum key to accedi_comeEnum.
        /// </summary>
        private Dictionary<GecoWebScraping.Classi.AccediCome_Enum, string> accediComeDict = new Dictionary<GecoWebScraping.Classi.AccediCome_Enum, string>();
        /// <summary>
        /// Maps the codes stored in the object's tipoCondominio property to the labels shown in
        /// cmbTipoCondominio.
        /// </summary>
        private Dictionary<string, string> tipoCondominio = new Dictionary<string, string>();

        /// <summary>
        /// InitializeComponent must run first, because every later step touches controls it
        /// creates.
        /// </summary>
        private void Inizializzazioni()
        {
            InitializeComponent();
            // Removing the handler before adding it keeps exactly one subscription, so a single
            // click cannot validate twice.
            this.cmdSalva.Click -= CmdSalva_Click;
            this.cmdSalva.Click += CmdSalva_Click;
            this.cmdSalva.DialogResult = DialogResult.OK;

            this.tipoSoggettoFiscale.Add("COND", "Condominio");
            this.tipoSoggettoFiscale.Add("AZ", "Azienda");

            this.accediComeDict.Add(GecoWebScraping.Classi.AccediCome_Enum.ProprietarioAdUnità, GecoWebScraping.Classi.AccediCome_Enum.ProprietarioAdUnità.DescrizioneAccediCome());
            this.accediComeDict.Add(GecoWebScraping.Classi.AccediCome_Enum.Fornitore, GecoWebScraping.Classi.AccediCome_Enum.Fornitore.DescrizioneAccediCome());
            this.accediComeDict.Add(GecoWebScraping.Classi.AccediCome_Enum.Amministratore, GecoWebScraping.Classi.AccediCome_Enum.Amministratore.DescrizioneAccediCome());
            this.accediComeDict.Add(GecoWebScraping.Classi.AccediCome_Enum.DelegatoAdAssembleaAlCondominio, GecoWebScraping.Classi.AccediCome_Enum.DelegatoAdAssembleaAlCondominio.DescrizioneAccediCome());

            // These keys are the values written to the object's tipoCondominio through the
            // SelectedValue binding in EffettuaBinding.
            this.tipoCondominio.Add("COND", "Condominio");
            this.tipoCondominio.Add("SUPER", "Supercondominio");
            this.tipoCondominio.Add("RES", "Residence");
            this.tipoCondominio.Add("UNI", "Unione");
            this.tipoCondominio.Add("CONS", "Consorzio");

            // Configurazione della validazione
            validatore = new TestScrapingLauncher.Forms.Controlli.CValidatoreControlli(this);

            // Tab order is set only after all controls exist, using the AcrossFirst scheme of
            // TabOrderManager.
            TestScrapingLauncher.Classi.TabOrderManager tab = new TestScrapingLauncher.Classi.TabOrderManager(this);
            tab.SetTabOrder(TestScrapingLauncher.Classi.TabOrderManager.TabScheme.AcrossFirst);

            (multitab.ViewElement as Telerik.WinControls.UI.RadPageViewStripElement).ShowItemCloseButton = false;
            (multitab.ViewElement as Telerik.WinControls.UI.RadPageViewStripElement).StripButtons = Telerik.WinControls.UI.StripViewButtons.Scroll;
            // Code overrides the designer's strip settings here: close buttons hidden, scroll
            // buttons shown. The control always opens on the general page.
            multitab.SelectedPage = pagGenerale;
        }

        /// <summary>
        /// Mostra il form.
        /// </summary>
        /// <param name="pCondominio">oggetto da usare per la modifica o l'inserimento di un CSoggettoFiscale.</param>
        /// <param name="pProfilo">Configurazione dell'utente in uso.</param>
        /// <param name="pInserimento">True in caso di un inserimento di un nuovo CSoggettoFiscale.</param>
        /// <param name="pModificabile">Default false. Se passato a true abilita il tasto presente sul form per la modifica o il salvataggio dei dati di un CSoggettoFiscale.</param>
        /// <returns>True a il pulsante Salva è stato premuto.</returns>
        public async Task<bool> MostraForm(CSoggettoFiscale pCondominio, TestScrapingLauncher.Classi.CConfigurazioneProfiloCaronte pProfilo, bool pInserimento, bool pModificabile = false)
        {
            // Precondition: pCondominio must not be null, because its modificabile flag is read on
            // the next step.
            this.soggettoFiscale = pCondominio;
            this.modificabile = pModificabile;
            // The object's own flag wins over the caller's request. With pModificabile true but
            // the object's modificabile false, the form stays read-only.
            if (!this.soggettoFiscale.modificabile)
            {
                this.modificabile = false;
            }

            this.inserimento = pInserimento;

            this._profilo = pProfilo;

            // The button label is the only difference between modes. The same click handler,
            // including validation, runs in both.
            if (this.modificabile)
            {
                this.cmdSalva.Text = "Salva e Chiudi";
            }
            else
            {
                this.cmdSalva.Text = "Chiudi";
            }

            // Disabilito la tabpage della privacyu se non si è in utenza gestionale...
            if (this._profilo != null && this._profilo.tipologiaUtenzaEnum != TipologiaUtenza_Enum.Gestionale)
            {
                // Collapsing the page item hides the privacy tab header for non-Gestionale
                // profiles, together with the condominium type field. A null profile leaves both
                // visible.
                pagPrivacy.Item.Visibility = Telerik.WinControls.ElementVisibility.Collapsed;
                this.label16.Visible = false;
                this.cmbTipoCondominio.Visible = false;
            }

            // Columns and handlers are added here, before the control is shown, so that
            // DataBindingGridPrivacy later fills already defined columns.
            ConfiguraGridPrivacy();

            // Waits until a result is set on the base class's completion source. Only
            // DialogResult.OK counts as saved.
            bool res = await ShowIntoPanelAsync(formRef.RenderingZone) == DialogResult.OK;
            // Saving without changes leaves the timestamp alone. For example, opening and clicking
            // straight away gives res true and Modificato false, so dataora_ultima_modifica is
            // untouched.
            if (res && this.Modificato) { soggettoFiscale.dataora_ultima_modifica = DateTime.Now; }

            return res;
        }

        /// <summary>
        /// Base-class hook. The order matters: combo contents, then change handlers, then officer
        /// creation, then bindings, then clearing Modificato.
        /// </summary>
        protected override void AfterShown()
        {
            // Fills and preselects the municipality combo before binding, so that its
            // SelectedValue binding finds the item.
            this.CaricaComboComuni();
            // The change handlers are attached before binding; the values written in by data
            // binding raise them too, so the form is marked unmodified once they are loaded.
            this.ImpostaEventiCambioCampi();
            // Inizializzo il responsabile privacy dal codice fiscale...
            this._profilo.CreaResponsabilePrivacySeNonEsiste(this.soggettoFiscale);
            EffettuaBinding();
            this.Modificato = false;
            // The name field gets the initial focus.
            txtNome.Focus();
        }

        private void CaricaComboComuni()
        {
            // Preselects the municipality found from the object's catastale code.
            CIstanzaScraping.ComuniItaliaImpostaSelectedItem(cmbComune, CIstanzaScraping.getComuneDaCodiceCatastale(soggettoFiscale.codice_catastale_comune));
            // Picking a municipality writes province, postal code and municipality straight into
            // the taxpayer rather than into the text boxes, then the binding source refreshes
            // the boxes so they show what will be saved.
            ConfiguraComboComuni(cmbComune, (provincia, cap, nomeComune) =>
            {
                this.soggettoFiscale.provincia = provincia;
                this.soggettoFiscale.cap = cap;
                this.soggettoFiscale.comune = nomeComune;
                // ResetBindings raises ListChanged on bindingSource_form, so picking a
                // municipality also marks the form modified once EffettuaBinding has attached that
                // handler.
                this.bindingSource_form.ResetBindings(false);
            });
        }

        /// <summary>
        /// Closing is always allowed. No check of Modificato or prompt happens here.
        /// </summary>
        protected override bool Closing()
        {
            return true;
        }

        private void CmdSalva_Click(object sender, EventArgs e)
        {
            // If validation fails, the errors are shown and the wait in MostraForm keeps running,
            // so the user can correct the fields and click again.
            if (Validazione())
            {
                // With no pending result source, the null-conditional call does nothing.
                this.tcsResult?.SetResult(DialogResult.OK);
            }
        }

        /// <summary>
        /// Inizializza il form per il tipo di input passato in chiamata al form
        /// 
        /// I campi passati che non vengono utilizzati vengono nascosti e disabilitati...
        /// </summary>
        public void EffettuaBinding()
        {
            // Every binding below points at this source, so its DataSource must be set first.
            bindingSource_form.DataSource = this.soggettoFiscale;
            // With OnValidation, the object's property is written when the control validates,
            // usually on losing focus, not on each keystroke. FormattingEnabled true lets the
            // binding convert between text and property types.
            this.txtNome.DataBindings.Add(new System.Windows.Forms.Binding("Text", bindingSource_form, "nome", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation));
            this.txtCF.DataBindings.Add(new System.Windows.Forms.Binding("Text", bindingSource_form, "cf_piva", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation));

            // The combo lists the dictionary's KeyValuePair entries. With Value displayed and Key
            // as value member, SelectedValue is the enum itself.
            this.cmbAccediCome.DataSource = new System.Windows.Forms.BindingSource(this.accediComeDict, null);
            this.cmbAccediCome.DisplayMember = "Value";
            this.cmbAccediCome.ValueMember = "Key";
            this.cmbAccediCome.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", bindingSource_form, "accedi_comeEnum", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation));

            this.txtCFRappr.DataBindings.Add(new System.Windows.Forms.Binding("Text", bindingSource_form, "codice_fiscale_rappresentante", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation));

            this.txtPresso.DataBindings.Add(new System.Windows.Forms.Binding("Text", bindingSource_form, "presso", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation));
            this.txtIndirizzo.DataBindings.Add(new System.Windows.Forms.Binding("Text", bindingSource_form, "indirizzo", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation));
            this.txtCivico.DataBindings.Add(new System.Windows.Forms.Binding("Text", bindingSource_form, "civico", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation));
            this.txtCAP.DataBindings.Add(new System.Windows.Forms.Binding("Text", bindingSource_form, "cap", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation));
            this.txtComune.DataBindings.Add(new System.Windows.Forms.Binding("Text", bindingSource_form, "comune", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation));
            // Unlike the other fields, the municipality code is pushed to the object as soon as
            // the selection changes (OnPropertyChanged).
            this.cmbComune.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", bindingSource_form, "codice_catastale_comune", true, DataSourceUpdateMode.OnPropertyChanged));
            // Sets the selection again from the object's code now that the binding exists.
            CIstanzaScraping.ComuniItaliaImpostaSelectedItem(cmbComune, CIstanzaScraping.getComuneDaCodiceCatastale(soggettoFiscale.codice_catastale_comune));
            this.txtLocalita.DataBindings.Add(new System.Windows.Forms.Binding("Text", bindingSource_form, "localita", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation));
            this.txtProvincia.DataBindings.Add(new System.Windows.Forms.Binding("Text", bindingSource_form, "provincia", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation));
            this.txtNazione.DataBindings.Add(new System.Windows.Forms.Binding("Text", bindingSource_form, "nazione", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation));
            this.chkAttivo.DataBindings.Add(new System.Windows.Forms.Binding("Checked", bindingSource_form, "attivo", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation));
            // Bound for display only; the checkbox is always disabled further down.
            this.chkAssociato.DataBindings.Add(new System.Windows.Forms.Binding("Checked", bindingSource_form, "associato", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation));
            this.txtIBAN.DataBindings.Add(new System.Windows.Forms.Binding("Text", bindingSource_form, "iban", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation));
            this.chkFatturaCondominio.DataBindings.Add(new System.Windows.Forms.Binding("Checked", bindingSource_form, "fattura_al_soggetto", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation));
            this.chkRid.DataBindings.Add(new System.Windows.Forms.Binding("Checked", bindingSource_form, "rid", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation));

            // Same key/value pattern as the access combo. SelectedValue carries codes such as COND
            // or SUPER into tipoCondominio.
            this.cmbTipoCondominio.DataSource = new System.Windows.Forms.BindingSource(this.tipoCondominio, null);
            this.cmbTipoCondominio.DisplayMember = "Value";
            this.cmbTipoCondominio.ValueMember = "Key";
            this.cmbTipoCondominio.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", bindingSource_form, "tipoCondominio", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation));

            this.txtEmail.DataBindings.Add(new System.Windows.Forms.Binding("Text", bindingSource_form, "email", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation));
            this.txtTelefono.DataBindings.Add(new System.Windows.Forms.Binding("Text", bindingSource_form, "telefono", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation));
            this.txtCellulare.DataBindings.Add(new System.Windows.Forms.Binding("Text", bindingSource_form, "cellulare", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation));
            this.txtFax.DataBindings.Add(new System.Windows.Forms.Binding("Text", bindingSource_form, "fax", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation));



            // Attached after DataSource was set, so the initial load does not count as a change.
            // Any later ListChanged, such as a ResetBindings call, sets Modificato.
            this.bindingSource_form.ListChanged += (sender, e) =>
            {
                this.Modificato = true;
            };

            // Impostazione visibilità e abilitazioni controlli
            txtNome.ReadOnly = !modificabile;
            // In read-only mode the text boxes stay selectable but not editable, while the combos
            // and checkboxes are disabled.
            txtCF.ReadOnly = !modificabile;
            txtCFRappr.ReadOnly = !modificabile;

            txtPresso.ReadOnly = !modificabile;
            txtIndirizzo.ReadOnly = !modificabile;
            txtCivico.ReadOnly = !modificabile;
            txtCAP.ReadOnly = !modificabile;
            txtComune.ReadOnly = !modificabile;
            cmbComune.Enabled = modificabile;
            txtLocalita.ReadOnly = !modificabile;
            txtProvincia.ReadOnly = !modificabile;
            txtNazione.ReadOnly = !modificabile;

            cmbAccediCome.Enabled = modificabile;
            chkAttivo.Enabled = modificabile;
            // Associato is never editable, whatever the mode.
            chkAssociato.Enabled = false;
            txtIBAN.ReadOnly = !modificabile;
            chkFatturaCondominio.Enabled = modificabile;
            chkRid.Enabled = modificabile;
            txtEmail.ReadOnly = !modificabile;
            txtTelefono.ReadOnly = !modificabile;
            txtCellulare.ReadOnly = !modificabile;
            txtFax.ReadOnly = !modificabile;

            // Follows the edit mode, although the grid's own row editing is turned off in
            // ConfiguraGridPrivacy. Detail changes go through the double-click dialog.
            grdResponsabiliPrivacy.ReadOnly = !modificabile;

            // The grid is filled last, from the object's responsabili_privacy list.
            DataBindingGridPrivacy();
        }

        /// <summary>
        /// Imposta tutte le colonne attese per la grid...
        /// </summary>
        private void ConfiguraGridPrivacy()
        {
            // Rows cannot be edited or added in the grid itself. Changes come only from the detail
            // dialog or the add button.
            grdResponsabiliPrivacy.AllowEditRow = false;
            grdResponsabiliPrivacy.AllowAddNewRow = false;
            grdResponsabiliPrivacy.EnableGrouping = false;

            // Unsubscribing first keeps one double-click handler, so one double click opens one
            // detail control.
            grdResponsabiliPrivacy.CellDoubleClick -= GrdResponsabiliPrivacy_CellDoubleClick;
            grdResponsabiliPrivacy.CellDoubleClick += GrdResponsabiliPrivacy_CellDoubleClick;

            grdResponsabiliPrivacy.CellFormatting += (sender, e) =>
            {
                // Rows bound to anything other than CResponsabilePrivacy give null here and fall
                // to the reset branch.
                var datoCorrente = e.CellElement.RowInfo.DataBoundItem as CodicePerDLL.Classi.Dati.CResponsabilePrivacy;
                // Only the owner-type officer row is shown in bold, with one bold font kept for the
                // grid. Other rows, whose reused cell elements may have been bold, get the default
                // font back.
                if(datoCorrente != null && datoCorrente.TipoResponsabile == TipoResponsabilePrivacy_Enum.Titolare)
                {
                    // The null-coalescing assignment creates the bold font on the first owner
                    // cell, and every later owner cell reuses it.
                    e.CellElement.Font = fontGrassetto ?? (fontGrassetto = new Font(e.CellElement.Font, FontStyle.Bold));
                }
                else e.CellElement.ResetValue(Telerik.WinControls.VisualElement.FontProperty, Telerik.WinControls.ValueResetFlags.Local);
            };

            // Aggiungo le colonne
            var col1 = new Telerik.WinControls.UI.GridViewTextBoxColumn()
            {
                //Unique name of the column
                Name = "TipoResponsabile",
                //Title of the column
                HeaderText = "Tipo responsabile",
                FieldName = "TipoResponsabile",
                Width = 80
            };
            // Each FieldName must match a CResponsabilePrivacy property name for the cell to show
            // a value. Widths are in pixels and columns appear in the order added.
            this.grdResponsabiliPrivacy.Columns.Add(col1);

            var col2 = new Telerik.WinControls.UI.GridViewTextBoxColumn()
            {
                //Unique name of the column
                Name = "CodiceFiscale",
                //Title of the column
                HeaderText = "Codice fiscale",
                FieldName = "CodiceFiscale",
                Width = 150
            };
            this.grdResponsabiliPrivacy.Columns.Add(col2);

            var col3 = new Telerik.WinControls.UI.GridViewTextBoxColumn()
            {
                //Unique name of the column
                Name = "PartitaIVA",
                //Title of the column
                HeaderText = "Partita IVA",
                FieldName = "PartitaIVA",
                Width = 100
            };
            this.grdResponsabiliPrivacy.Columns.Add(col3);

            var col4 = new Telerik.WinControls.UI.GridViewTextBoxColumn()
            {
                //Unique name of the column
                Name = "TitoloERagioneSociale",
                //Title of the column
                HeaderText = "Ragione sociale",
                FieldName = "TitoloERagioneSociale",
                Width = 220
            };
            this.grdResponsabiliPrivacy.Columns.Add(col4);

            var col5 = new Telerik.WinControls.UI.GridViewTextBoxColumn()
            {
                //Unique name of the column
                Name = "IndirizzoCompleto",
                //Title of the column
                HeaderText = "Indirizzo",
                FieldName = "IndirizzoCompleto",
                Width = 250
            };
            this.grdResponsabiliPrivacy.Columns.Add(col5);

            var col6 = new Telerik.WinControls.UI.GridViewTextBoxColumn()
            {
                //Unique name of the column
                Name = "Email",
                //Title of the column
                HeaderText = "Email",
                FieldName = "Email",
                Width = 200
            };
            this.grdResponsabiliPrivacy.Columns.Add(col6);

            var col7 = new Telerik.WinControls.UI.GridViewTextBoxColumn()
            {
                //Unique name of the column
                Name = "Telefono",
                //Title of the column
                HeaderText = "Telefono",
                FieldName = "Telefono",
                Width = 150
            };
            this.grdResponsabiliPrivacy.Columns.Add(col7);

            var col8 = new Telerik.WinControls.UI.GridViewTextBoxColumn()
            {
                //Unique name of the column
                Name = "Cellulare",
                //Title of the column
                HeaderText = "Cellulare",
                FieldName = "Cellulare",
                Width = 150
            };
            // The last of the eight columns is added. Any field not listed here is not shown,
            // because the columns are defined explicitly.
            this.grdResponsabiliPrivacy.Columns.Add(col8);
        }

        private async void GrdResponsabiliPrivacy_CellDoubleClick(object sender, Telerik.WinControls.UI.GridViewCellEventArgs e)
        {
            // This reads the clicked cell's row. Header or empty-area double clicks give no bound
            // item and are ignored by the null check.
            var rigaSelezionata = e.Row?.DataBoundItem as CodicePerDLL.Classi.Dati.CResponsabilePrivacy;
            if (rigaSelezionata != null)
            {
                // The detail control gets this control as its parent and the same operation.
                var frmDettRespPrivacy = new UcResponsabilePrivacy(this.formRef, this._operazione, this);
                // The officer object is passed directly, so edits made in the detail control apply
                // to the list item itself.
                var res = await frmDettRespPrivacy.MostraForm(this.soggettoFiscale, rigaSelezionata, true, this._profilo);
                if (res == true)
                {
                    // Rebinding makes the grid show the edited values of the item.
                    this.DataBindingGridPrivacy();
                }
            }
        }

        private void DataBindingGridPrivacy()
        {
            // The same list instance is assigned again after items change, so clearing the source
            // first makes the grid rebuild its rows from the list.
            this.grdResponsabiliPrivacy.DataSource = null;
            // A null responsabili_privacy list leaves the grid empty.
            this.grdResponsabiliPrivacy.DataSource = this.soggettoFiscale.responsabili_privacy;
        }

        /// <summary>
        /// Evento di modifica valori combo o textbox...
        /// </summary>        
        private void TextChanged_Controlli(object sender, System.EventArgs e)
        {
            // Shared handler for text, selection and checked changes of the hooked controls.
            if (disabilitaEventiChange == false)
            {
                Modificato = true;
            }
        }

        private void ImpostaEventiCambioCampi()
        {
            // GetType() is compared exactly, so only plain TextBox, ComboBox and CheckBox
            // instances are hooked. Telerik controls and subclasses are skipped.
            TestScrapingLauncher.Classi.CEstensioni.ForAllControls(this, (c) =>
            {
                if (c.GetType() == typeof(TextBox))
                {
                    c.TextChanged += (this.TextChanged_Controlli);
                }
                else if (c.GetType() == typeof(System.Windows.Forms.ComboBox))
                {
                    (c as System.Windows.Forms.ComboBox).SelectedIndexChanged += this.TextChanged_Controlli;
                }
                else if (c.GetType() == typeof(System.Windows.Forms.CheckBox))
                {
                    (c as System.Windows.Forms.CheckBox).CheckedChanged += this.TextChanged_Controlli;
                }
            });
        }

        private bool Validazione()
        {
            // Gestionale profiles get the address and representative checks in addition to the
            // base ones.
            var esegueControlliGestionale = _profilo.tipologiaUtenzaEnum == TipologiaUtenza_Enum.Gestionale;

            // The list of validated controls is rebuilt on every save attempt, so conditional
            // controls are added only when needed.
            validatore.Inizializza();
            validatore.AggiungiControllo(txtNome);
            validatore.AggiungiControllo(txtCF);
            validatore.AggiungiControllo(this.txtCFRappr);
            validatore.AggiungiControllo(txtIBAN);

            if (esegueControlliGestionale == true)
            {
                validatore.AggiungiControllo(txtIndirizzo);
                validatore.AggiungiControllo(txtCivico);
                validatore.AggiungiControllo(cmbComune);
                validatore.AggiungiControllo(txtCAP);
                validatore.AggiungiControllo(txtProvincia);
                validatore.AggiungiControllo(txtNazione);
            }

            // The checks below record problems through SetError, and StatoErrore is read after
            // them.
            validatore.ResettaStatoErrori();

            // Trim makes a name of only spaces count as empty.
            if (string.IsNullOrEmpty(txtNome.Text.Trim()))
            {
                validatore.SetError(txtNome, "Inserire il nome del soggetto fiscale.", EsitoOperazioneEnum.KO);
            }

            if (string.IsNullOrEmpty(txtCF.Text.Trim()))
            {
                validatore.SetError(txtCF, "Inserire il codice fiscale / partita iva del soggetto fiscale.", EsitoOperazioneEnum.KO);
            }
            else if (!CUtility.VerificaFormaleCfPiva(txtCF.Text, true).IsOk)
            {
                validatore.SetError(this.txtCF, "Il codice fiscale numerico / partita iva non è formalmente corretto.", EsitoOperazioneEnum.KO);
            }

            if (esegueControlliGestionale)
            {
                // The representative's tax code is mandatory only for Gestionale profiles and is
                // checked with the false variant of the same formal check.
                if (string.IsNullOrEmpty(this.txtCFRappr.Text.Trim()))
                {
                    validatore.SetError(txtCFRappr, "Inserire il codice fiscale del rappresentante legale.", EsitoOperazioneEnum.KO);
                }
                else if (!CUtility.VerificaFormaleCfPiva(this.txtCFRappr.Text, false).IsOk)
                {
                    validatore.SetError(this.txtCFRappr, "Il codice fiscale numerico / partita iva non è formalmente corretto.", EsitoOperazioneEnum.KO);
                }
            }

            // The IBAN is optional. The emptiness test does not trim, so a single space is not
            // empty and is passed to ibanvalido.
            if (!string.IsNullOrEmpty(this.txtIBAN.Text) && !CUtility.ibanvalido(this.txtIBAN.Text))
            {
                this.validatore.SetError(this.txtIBAN, "L'IBAN non è formalmente valido.", EsitoOperazioneEnum.KO);
            }

            // The email is optional, in the same way as the IBAN: empty skips the format check.
            if (!string.IsNullOrEmpty(this.txtEmail.Text) && !CUtility.EmailValida(this.txtEmail.Text))
            {
                this.validatore.SetError(this.txtEmail, "L'indirizzo email non è formalmente valido.", EsitoOperazioneEnum.KO);
            }

            // Every address field is required here. Each missing one gets its own error, so all of
            // them can be reported together.
            if (esegueControlliGestionale)
            {
                if (string.IsNullOrEmpty(txtIndirizzo.Text.Trim()))
                {
                    validatore.SetError(txtIndirizzo, "Inserire l'indirizzo.", EsitoOperazioneEnum.KO);
                }
                if (string.IsNullOrEmpty(txtCivico.Text.Trim()))
                {
                    validatore.SetError(txtCivico, "Inserire il numero civico.", EsitoOperazioneEnum.KO);
                }
                // The combo is judged by its displayed text, not by the bound catastale code.
                if (string.IsNullOrEmpty(cmbComune.Text.Trim()))
                {
                    validatore.SetError(cmbComune, "Inserire il comune.", EsitoOperazioneEnum.KO);
                }
                if (string.IsNullOrEmpty(txtCAP.Text.Trim()))
                {
                    validatore.SetError(txtCAP, "Inserire il Cap.", EsitoOperazioneEnum.KO);
                }
                if (string.IsNullOrEmpty(txtProvincia.Text.Trim()))
                {
                    validatore.SetError(txtProvincia, "Inserire la provincia.", EsitoOperazioneEnum.KO);
                }
                if (string.IsNullOrEmpty(txtNazione.Text.Trim()))
                {
                    validatore.SetError(txtNazione, "Inserire la nazione.", EsitoOperazioneEnum.KO);
                }
            }

            // Errors are shown next to the save button. The method continues, so the duplicate
            // check still runs afterwards.
            if (validatore.StatoErrore == EsitoOperazioneEnum.KO)
            {
                validatore.MostraErrori(cmdSalva);
            }

            // The duplicate check runs after the other errors have been shown, so it shows them
            // again with its own. It compares the raw text, without trimming, against the tax codes
            // of the administered condominiums in the profile, and only when inserting.
            if (this.inserimento && this._profilo.listaCondominiAmministrati.Any(x => x.cf_piva == this.txtCF.Text))
            {
                validatore.SetError(this.txtCF, "Esiste già un soggetto fiscale con lo stesso codice fiscale.", EsitoOperazioneEnum.KO);
                validatore.MostraErrori(cmdSalva);
            }

            // True only when no check set a KO state, and only then does the click complete the
            // wait.
            return (validatore.StatoErrore == EsitoOperazioneEnum.OK);
        }

        private async void cmdAddRespPrivacy_Click(object sender, EventArgs e)
        {
            // The profile builds the new officer for this taxpayer. A KO result or a missing
            // datoAggiuntivo ends the click with nothing added.
            var nuovoRespEsito = this._profilo.CreaNuovoResponsabile(this.soggettoFiscale);
            if (!nuovoRespEsito.IsOk)
            {
                return;
            }
            var nuovoResp = nuovoRespEsito.datoAggiuntivo;
            if (nuovoResp == null)
            {
                return;
            }
            var frmDettRespPrivacy = new UcResponsabilePrivacy(this.formRef, this._operazione, this);
            // The new officer is opened for editing before it joins the list.
            var res = await frmDettRespPrivacy.MostraForm(this.soggettoFiscale, nuovoResp, true, this._profilo);
            // A result other than true discards the new officer, and the list stays as it was.
            if (res == true)
            {
                // Aggiorno il dettaglio in memoria degli elementi già presenti in lista...
                if (soggettoFiscale.responsabili_privacy == null)
                {
                    // The list is created on first use, so a taxpayer with no officers can still
                    // receive one.
                    soggettoFiscale.responsabili_privacy = new List<CodicePerDLL.Classi.Dati.CResponsabilePrivacy>();                    
                }
                // The officer is added only after the dialog confirms, then the grid is rebound to
                // show the new row.
                soggettoFiscale.responsabili_privacy.Add(nuovoResp);
                this.DataBindingGridPrivacy();
            }
        }
    }
}
