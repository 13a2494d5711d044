/*
 * Edits one privacy-responsible record inside a panel. MostraForm stores the subject, the record
 * and the edit flag, then awaits ShowIntoPanelAsync, which finishes when the save handler
 * completes tcsResult with OK. After the panel is shown, AfterShown fills the comune combo, hooks
 * change events, and binds every field to responsabilePrivacy through a single BindingSource.
 * Edits, and the province/CAP/comune values set when a comune is picked, are therefore written
 * straight into that record. Saving goes through Validazione, and the panel closes only when no
 * error was recorded.
 */
using CodicePerDLL.Classi;
using CodicePerDLL.Classi.Dati;
using GecoWebScraping.Classi;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Net.NetworkInformation;
using System.Threading.Tasks;
using System.Windows.Forms;
using TestScrapingLauncher.Classi;
using TestScrapingLauncher.Classi.Interfacce;
using TestScrapingLauncher.Controlli;
using TestScrapingLauncher.Forms.Controlli;

namespace TestScrapingLauncher
{
    public partial class UcResponsabilePrivacy : UcBase
    {
        /// <summary>
        /// Binding del dati con il form
        /// </summary>
        BindingSource bindingSource_form = new BindingSource();
        private CConfigurazioneProfiloCaronte _profilo;
        private CSoggettoFiscale _soggetto;
        /// <summary>
        /// Record being edited. It must be set by MostraForm before AfterShown runs, because
        /// CaricaComboComuni and EffettuaBinding both read it.
        /// </summary>
        public CResponsabilePrivacy responsabilePrivacy { get; set; }
        /// <summary>
        /// Only the parameterised constructor assigns this; the parameterless one leaves the enum
        /// default.
        /// </summary>
        private OperazioniDisponibiliEnum _operazione { get; set; }
        private CValidatoreControlli validatore;

        /// <summary>
        /// When false, EffettuaBinding makes most fields read-only or disabled and the button
        /// caption becomes "Chiudi".
        /// </summary>
        private bool modificabile { get; set; }
        /// <summary>
        /// While true, TextChanged_Controlli leaves Modificato unchanged.
        /// </summary>
        private Boolean disabilitaEventiChange = false;
        /// <summary>
        /// Maps each responsible type to its caption. It is the combo's data source, so
        /// SelectedValue carries the enum key and not the text.
        /// </summary>
        Dictionary<TipoResponsabilePrivacy_Enum, string> tipoResponsabile = new Dictionary<TipoResponsabilePrivacy_Enum, string>();

        /// <summary>
        /// Set to true by the bound record's ListChanged event and by any hooked TextBox, ComboBox
        /// or CheckBox change.
        /// </summary>
        bool Modificato { get; set; }

        public UcResponsabilePrivacy()
        {
            Inizializzazioni();
        }

        public UcResponsabilePrivacy(IFrmPrincipale pForm, OperazioniDisponibiliEnum pOperazione, Object pPadre) : base(pForm, pOperazione, pPadre)
        {
            _operazione = pOperazione;
            Inizializzazioni();
        }

        private void Inizializzazioni()
        {
            // Must run first, because the handlers, the validator and the tab order below all work
            // on the controls it creates.
            InitializeComponent();

            cmdSalva.Click += CmdSalva_Click;
            // Button result is OK, but closing is driven by CmdSalva_Click completing tcsResult
            // only after validation passes.
            cmdSalva.DialogResult = DialogResult.OK;
            tipoResponsabile.Add(TipoResponsabilePrivacy_Enum.Principale, "Principale");
            tipoResponsabile.Add(TipoResponsabilePrivacy_Enum.Altro, "Altro");
            validatore = new CValidatoreControlli(this);
            TabOrderManager tabOrderManager = new TabOrderManager(this);
            // Tab order is computed after the controls exist, moving across each row before going
            // down.
            tabOrderManager.SetTabOrder(TabOrderManager.TabScheme.AcrossFirst);
        }

        /// <summary>
        /// Mostra la form
        /// </summary>
        /// <param name="pSoggettoFiscale">Soggetto selezionato</param>
        /// <param name="pResponsabile">Responsabile selezionato</param>
        /// <param name="pModificabile">Se la form deve essere modificabile o meno</param>
        /// <param name="pProfilo">Profilo associato al responsabile</param>
        /// <returns>True se l'utente ha premuto OK, false se l'utente ha premuto Annulla</returns>
        public async Task<bool> MostraForm(CSoggettoFiscale pSoggettoFiscale, CResponsabilePrivacy pResponsabile, bool pModificabile = false, CConfigurazioneProfiloCaronte pProfilo = null)
        {
            _soggetto = pSoggettoFiscale;
            responsabilePrivacy = pResponsabile;
            modificabile = pModificabile;
            _profilo = pProfilo;

            if (modificabile)
            {
                cmdSalva.Text = "Salva e Chiudi";
            } 
            else
            {
                cmdSalva.Text = "Chiudi";    
            }

           
         
            // Resolves true only when the panel returns OK, which CmdSalva_Click does after
            // validation succeeds.
            return (await ShowIntoPanelAsync(formRef.RenderingZone) == DialogResult.OK);
        }

        /// <summary>
        /// The combo is configured before binding, and change events are hooked before
        /// EffettuaBinding. As a result, values pushed by the initial binding can already raise
        /// TextChanged and set Modificato.
        /// </summary>
        protected override void AfterShown()
        {
            CaricaComboComuni();
            ImpostaEventiCambioCampi();
            EffettuaBinding();
            txtRagioneSociale.Focus();
        }

        private void CaricaComboComuni()
        {
            // Preselects the comune whose catastal code is stored on the record, before the
            // selection callback is registered.
            CIstanzaScraping.ComuniItaliaImpostaSelectedItem(cmbComune, CIstanzaScraping.getComuneDaCodiceCatastale(responsabilePrivacy.CodiceCatastaleComune));

            // When a comune is picked, this callback overwrites the province, CAP and description
            // on the bound record, then the binding source refreshes the boxes to show them.
            ConfiguraComboComuni(cmbComune, (provincia, cap, nomeComune) =>
            {
                responsabilePrivacy.Provincia = provincia;
                responsabilePrivacy.CAP = cap;
                responsabilePrivacy.DescrizioneComune = nomeComune;
                // The properties were set directly on the object, not through the bound controls,
                // so all bindings are re-read to show the new province, CAP and city in their
                // boxes.
                this.bindingSource_form.ResetBindings(false);
            });

        }

        /// <summary>
        /// Always allows closing; unsaved edits do not block it.
        /// </summary>
        protected override Boolean Closing()
        {
            return true;
        }

        /// <summary>
        /// Al click del pulsante salva, effettua la validazione e chiude la form.
        /// </summary>
        private void CmdSalva_Click(object sender, EventArgs e)
        {

            // On failure the task stays pending, so the panel stays open with the errors shown.
            if (Validazione())
            {
                tcsResult?.SetResult(DialogResult.OK);
            }
        }

        /// <summary>
        /// Effettua il binding dei campi.
        /// </summary>
        public void EffettuaBinding()
        {
            // binding del form
            bindingSource_form.DataSource = responsabilePrivacy;

            // OnValidation writes the value to the record only when the control validates,
            // typically on losing focus, not on every keystroke.
            txtTitolo.DataBindings.Add(new Binding("Text", bindingSource_form, "Titolo", true, DataSourceUpdateMode.OnValidation));
            txtRagioneSociale.DataBindings.Add(new Binding("Text", bindingSource_form, "RagioneSociale", true, DataSourceUpdateMode.OnValidation));
            txtCodiceFiscale.DataBindings.Add(new Binding("Text", bindingSource_form, "CodiceFiscale", true, DataSourceUpdateMode.OnValidation));
            txtPIVA.DataBindings.Add(new Binding("Text", bindingSource_form, "PartitaIVA", true, DataSourceUpdateMode.OnValidation));
            // The dictionary is wrapped in a BindingSource so the combo lists its KeyValuePair
            // items, showing Value and returning Key.
            cmbTipoResponsabile.DataSource = new BindingSource(tipoResponsabile, null);
            cmbTipoResponsabile.DisplayMember = "Value";
            cmbTipoResponsabile.ValueMember = "Key";
            cmbTipoResponsabile.DataBindings.Add(new Binding("SelectedValue", bindingSource_form, "TipoResponsabile", true, DataSourceUpdateMode.OnValidation));
            txtPresso.DataBindings.Add(new Binding("Text", bindingSource_form, "Presso", true, DataSourceUpdateMode.OnValidation));
            txtIndirizzo.DataBindings.Add(new Binding("Text", bindingSource_form, "Indirizzo", true, DataSourceUpdateMode.OnValidation));
            txtCivico.DataBindings.Add(new Binding("Text", bindingSource_form, "Civico", true, DataSourceUpdateMode.OnValidation));
            txtCAP.DataBindings.Add(new Binding("Text", bindingSource_form, "CAP", true, DataSourceUpdateMode.OnValidation));
            txtComune.DataBindings.Add(new Binding("Text", bindingSource_form, "DescrizioneComune", true, DataSourceUpdateMode.OnValidation));
            // OnPropertyChanged pushes the catastal code into the record as soon as the selection
            // changes, unlike the text fields.
            cmbComune.DataBindings.Add(new Binding("SelectedValue", bindingSource_form, "CodiceCatastaleComune", true, DataSourceUpdateMode.OnPropertyChanged));
            // The selection is applied again after the binding is added, so the combo shows the
            // comune from the record's code.
            CIstanzaScraping.ComuniItaliaImpostaSelectedItem(cmbComune, CIstanzaScraping.getComuneDaCodiceCatastale(responsabilePrivacy.CodiceCatastaleComune));
            txtLocalita.DataBindings.Add(new Binding("Text", bindingSource_form, "Localita", true, DataSourceUpdateMode.OnValidation));
            txtProvincia.DataBindings.Add(new Binding("Text", bindingSource_form, "Provincia", true, DataSourceUpdateMode.OnValidation));
            txtNazione.DataBindings.Add(new Binding("Text", bindingSource_form, "Nazione", true, DataSourceUpdateMode.OnValidation));
            txtEmail.DataBindings.Add(new Binding("Text", bindingSource_form, "Email", true, DataSourceUpdateMode.OnValidation));
            txtTelefono.DataBindings.Add(new Binding("Text", bindingSource_form, "Telefono", true, DataSourceUpdateMode.OnValidation));
            txtCellulare.DataBindings.Add(new Binding("Text", bindingSource_form, "Cellulare", true, DataSourceUpdateMode.OnValidation));
            // ResetBindings in the comune callback also raises ListChanged, so picking a comune
            // marks the form as modified.
            bindingSource_form.ListChanged += (object sender, ListChangedEventArgs e) =>
            {
                this.Modificato = true;
            };

            // Titolo, Email, Telefono and Cellulare are not in this list, so they stay editable
            // whatever modificabile is.
            txtRagioneSociale.ReadOnly              = !modificabile;
            txtPIVA.ReadOnly                        = !modificabile;
            txtCodiceFiscale.ReadOnly               = !modificabile;
            txtPresso.ReadOnly                      = !modificabile;
            txtIndirizzo.ReadOnly                   = !modificabile;
            txtCivico.ReadOnly                      = !modificabile;
            txtCAP.ReadOnly                         = !modificabile;
            txtComune.ReadOnly                      = !modificabile;
            cmbComune.Enabled                       = modificabile;
            txtLocalita.ReadOnly                    = !modificabile;
            txtProvincia.ReadOnly                   = !modificabile;
            txtNazione.ReadOnly                     = !modificabile;
            cmbTipoResponsabile.Enabled             = modificabile;
        }

        /// <summary>
        /// Shared handler for every control hooked by ImpostaEventiCambioCampi.
        /// </summary>
        private void TextChanged_Controlli(object sender, EventArgs e)
        {
            if (!this.disabilitaEventiChange)
                this.Modificato = true;
        }

        private void ImpostaEventiCambioCampi()
        {
            this.ForAllControls(c =>
            {
                // Exact type comparison, so subclasses of TextBox, ComboBox or CheckBox are not
                // hooked.
                if (c.GetType() == typeof(System.Windows.Forms.TextBox))
                {
                    c.TextChanged += TextChanged_Controlli;
                }
                else if (c.GetType() == typeof(System.Windows.Forms.ComboBox))
                {
                    ((ComboBox)c).SelectedIndexChanged += TextChanged_Controlli;
                }
                else if (c.GetType() == typeof(System.Windows.Forms.CheckBox))
                {
                    ((CheckBox)c).CheckedChanged += TextChanged_Controlli;
                }
            });
        }

        private Boolean Validazione()
        {
            // Aggiunge controlli alla colletion del validatore
            validatore.Inizializza();
            // Only registered controls take part in error display, so the address fields are never
            // flagged.
            validatore.AggiungiControllo(txtRagioneSociale);
            validatore.AggiungiControllo(txtPIVA);
            validatore.AggiungiControllo(txtCodiceFiscale);
            validatore.AggiungiControllo(cmbTipoResponsabile);
            validatore.AggiungiControllo(txtEmail);
            validatore.AggiungiControllo(txtTelefono);
            validatore.AggiungiControllo(txtCellulare);
            // Clears previous errors, so StatoErrore reflects only this run's checks.
            validatore.ResettaStatoErrori();

            // Trimmed, so a name made of spaces counts as missing.
            if (String.IsNullOrEmpty(txtRagioneSociale.Text.Trim()))
                validatore.SetError(txtRagioneSociale, "Inserire la ragione sociale del responsabile.", EsitoOperazioneEnum.Errore); 


            // At least one of codice fiscale and partita IVA is required. When a partita IVA is
            // present, only it is checked and the codice fiscale is ignored. Example: CF empty and
            // PIVA "123" gives the length error on txtPIVA.
            if (String.IsNullOrEmpty(txtCodiceFiscale.Text.Trim()) && String.IsNullOrEmpty(txtPIVA.Text.Trim()))
            {
                validatore.SetError(txtCodiceFiscale, "Inserire il codice fiscale del responsabile.", EsitoOperazioneEnum.Errore);
                validatore.SetError(txtPIVA, "Inserire la partita iva del del responsabile.", EsitoOperazioneEnum.Errore);
            }
            else if (!String.IsNullOrEmpty(txtPIVA.Text.Trim()))
            {
                // The length test uses the trimmed text, but the checksum routine receives the
                // untrimmed text.
                if (txtPIVA.Text.Trim().Length == 11)
                {
                    if (!CUtility.PartitaIvaValida(txtPIVA.Text))
                        validatore.SetError(txtPIVA, "La partita iva non è formalmente corretta.", EsitoOperazioneEnum.Errore);
                }
                else
                    validatore.SetError(txtPIVA, "La lunghezza della partita iva non è valida.", EsitoOperazioneEnum.Errore);
            }           
            else if (!String.IsNullOrEmpty(txtCodiceFiscale.Text.Trim()))
            {
                // A codice fiscale is checked only when the partita IVA is empty, and must be
                // exactly 16 characters after trimming.
                if (txtCodiceFiscale.Text.Trim().Length == 16)
                {
                    if (!CUtility.VerificaCodiceFiscale(txtCodiceFiscale.Text))
                        validatore.SetError(txtCodiceFiscale, "Il codice fiscale non è valido.", EsitoOperazioneEnum.Errore);
                }
                else
                    validatore.SetError(txtCodiceFiscale, "La lunghezza del codice fiscale non è valida.", EsitoOperazioneEnum.Errore);
            }


            if (cmbTipoResponsabile.SelectedValue != null)
            {
                // Compares the enum's name strings. Other principals of the same subject are
                // skipped when their ChiaveLogica equals this record's. Example: the subject has a
                // principal with key A; editing record A gives no error, while record B chosen as
                // principal is rejected.
                if (cmbTipoResponsabile.SelectedValue.ToString() == TipoResponsabilePrivacy_Enum.Principale.ToString() && _soggetto.responsabili_privacy.Count > 0)
                {
                    _soggetto.responsabili_privacy
                        .Where(r=>r.TipoResponsabile == TipoResponsabilePrivacy_Enum.Principale)
                        .ToList()
                        .ForEach(r =>
                        {
                            if (r.ChiaveLogica != responsabilePrivacy.ChiaveLogica)
                                validatore.SetError(cmbTipoResponsabile, "E' già presente un responsabile principale.", EsitoOperazioneEnum.Errore);
                        });
                }
            } 
            
            
            // Email is optional but must pass the format check when filled in.
            if (!String.IsNullOrEmpty(txtEmail.Text.Trim()) && !CUtility.EmailValida(txtEmail.Text))
                validatore.SetError(txtEmail, "L'indirizzo email non è valido.", EsitoOperazioneEnum.Errore);

            // If all three contacts are empty, each of the three boxes is flagged with the same
            // message.
            if (String.IsNullOrEmpty(txtEmail.Text.Trim()) && String.IsNullOrEmpty(txtTelefono.Text.Trim()) && String.IsNullOrEmpty(txtCellulare.Text.Trim()))
            {
                validatore.SetError(txtEmail, "Inserire almeno un recapito telefonico o email.", EsitoOperazioneEnum.Errore);
                validatore.SetError(txtTelefono, "Inserire almeno un recapito telefonico o email.", EsitoOperazioneEnum.Errore);
                validatore.SetError(txtCellulare, "Inserire almeno un recapito telefonico o email.", EsitoOperazioneEnum.Errore);
            }

            // Errors are shown anchored to the save button.
            if (validatore.StatoErrore == EsitoOperazioneEnum.Errore)
                validatore.MostraErrori(cmdSalva);

            // Any error recorded above makes this false, which keeps the panel open.
            return validatore.StatoErrore == EsitoOperazioneEnum.OK;
        }
    }
}
