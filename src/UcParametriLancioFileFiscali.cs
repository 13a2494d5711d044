/*
 * Shows a parameter panel for launching a fiscal-file operation and returns the user's choices to
 * the caller. The constructors build the controls, wire the buttons and fill two dictionaries of
 * choices. MostraForm binds those dictionaries to the combos, sets the operation's icon and title
 * from the host form, and awaits ShowIntoPanelAsync. The OK handler completes tcsResult only after
 * Validazione passes, while Cancel completes it directly. On OK the chosen file path, file type
 * and billing type are copied into a CRispostaParametriLancio; on Cancel the method returns null.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading.Tasks;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using TestScrapingLauncher.Forms.Controlli;
using TestScrapingLauncher.Classi;
using TestScrapingLauncher.Controlli;
using TestScrapingLauncher.Classi.Interfacce;
using Telerik.WinControls;
using GecoWebScraping.Classi;

namespace TestScrapingLauncher
{
    public partial class UcParametriLancioFileFiscali : UcBase
    {
        /// <summary>
        /// Constructor used when the panel is hosted by the main form; the base keeps the form
        /// reference used later as formRef.
        /// </summary>
        public UcParametriLancioFileFiscali(IFrmPrincipale pForm, OperazioniDisponibiliEnum pOperazione, object pPadre) : base(pForm, pOperazione, pPadre)
        {
            Inizializzazioni();
        }

        /// <summary>
        /// Parameterless constructor; both constructors run the same initialisation, so the panel
        /// is usable either way.
        /// </summary>
        public UcParametriLancioFileFiscali()
        {
            Inizializzazioni();
        }

        CValidatoreControlli validatore;
        private OperazioniDisponibiliEnum operazione { get; set; }

        private IContainer components;
        private Label label2;
        private Label lblServizio;
        private ComboBox cmbServizio;
        private TextBox txtFileTelematico;
        private Label lblCartella;
        private Button cmdCartella;
        private Label lblSummary;
        private RadButton cmdAnnulla;
        private RadButton cmdOK;
        private RadPanel radPanel1;
        private RadPanel radPanel2;
        private RadPictureBox picIconaOperazione;
        private RadLabel lblTitoloOperazione;
        private RadLabel lblTitolo;
        private Label lblTipoFatturazione;
        private ComboBox cmbTipoFatturazione;


        /// <summary>
        /// Must run InitializeComponent first, because every control touched below, including cmdOK
        /// and cmdAnnulla, is created there.
        /// </summary>
        private void Inizializzazioni()
        {
            InitializeComponent();
           
              
            
            //ridefinisco il dialogresult del tasto ok e lo aggancio all'evento click
            cmdOK.DialogResult = DialogResult.OK;
            // Handlers are attached once per instance, so a panel shown more than once does not
            // stack duplicate handlers.
            cmdOK.Click += CmdOK_Click;
            cmdAnnulla.Click += CmdAnnulla_Click;

            this.BackColor = CIstanzaScraping.colorePrincipaleInterfacciaUI;

            //istanzio il validatore
            validatore = new CValidatoreControlli(this);

            //ridefinisco il tabOrder
            TabOrderManager tom = new TabOrderManager(this);
            // Runs after InitializeComponent so that every child control already exists when the
            // tab order is recomputed.
            tom.SetTabOrder(TabOrderManager.TabScheme.AcrossFirst);

            //inizializzazioni delle variabili principali           
            tipoFileFiscaleDict.Add(TipoFileFiscaleEnum.invioTelematicoDocumenti, TipoFileFiscaleEnum.invioTelematicoDocumenti.DescrizioneTipoFileFiscale());
            tipoFileFiscaleDict.Add(TipoFileFiscaleEnum.invioTelematicoDocumentiEsteri, TipoFileFiscaleEnum.invioTelematicoDocumentiEsteri.DescrizioneTipoFileFiscale());
            tipoFileFiscaleDict.Add(TipoFileFiscaleEnum.invioTelematicoMultiplo, TipoFileFiscaleEnum.invioTelematicoMultiplo.DescrizioneTipoFileFiscale());
            tipoFileFiscaleDict.Add(TipoFileFiscaleEnum.invioTelematicoRiepilogativo, TipoFileFiscaleEnum.invioTelematicoRiepilogativo.DescrizioneTipoFileFiscale());          
            tipoFileFiscaleDict.Add(TipoFileFiscaleEnum.CU, TipoFileFiscaleEnum.CU.DescrizioneTipoFileFiscale());
            tipoFatturazioneDict.Add(TipoFatturazioneEnum.fatturaAlloStudio, TipoFatturazioneEnum.fatturaAlloStudio.DescrizioneTipoFatturazione());
            tipoFatturazioneDict.Add(TipoFatturazioneEnum.fatturaAlCondominio, TipoFatturazioneEnum.fatturaAlCondominio.DescrizioneTipoFatturazione());







        }
        /// <summary>
        /// Field initialisers run before any constructor body, so these dictionaries already exist
        /// when Inizializzazioni fills them; Add throws on a duplicate key, so they must be filled
        /// only once per instance.
        /// </summary>
        Dictionary<TipoFileFiscaleEnum, string> tipoFileFiscaleDict = new Dictionary<TipoFileFiscaleEnum, string>();
        Dictionary<TipoFatturazioneEnum, string> tipoFatturazioneDict = new Dictionary<TipoFatturazioneEnum, string>();

        /// <summary>
        /// The operation sets the icon and title, and pTipoFileFiscale preselects the service. The
        /// returned object is null when the user cancels.
        /// </summary>
        public async Task<CRispostaParametriLancio> MostraForm(OperazioniDisponibiliEnum pOperazione, TipoFileFiscaleEnum? pTipoFileFiscale = null, TipoFatturazioneEnum? pTipoFatturazione = null)
        {
            

            operazione = pOperazione;
            
            CRispostaParametriLancio risultato = new CRispostaParametriLancio();

       
            // The host form maps the operation to its SVG icon and display name; both are applied
            // to the header before the panel is shown.
            var ResultIcona = formRef.GetIconaNomeOperazione(this.operazione);
            RadSvgImage icona = ResultIcona.IconaOperazione;
            string titoloOperazione = ResultIcona.NomeOperazione;


            //gestione dell'icona
            picIconaOperazione.SvgImage = icona;

            lblTitoloOperazione.Text = titoloOperazione;

            ////gestione del tipo di servizio
            cmbServizio.DataSource = new BindingSource(tipoFileFiscaleDict, null);
            // Binding a dictionary yields KeyValuePair items, so the combo shows the description
            // while SelectedValue returns the enum key, which is what the casts after OK rely on.
            cmbServizio.DisplayMember = "Value";
            cmbServizio.ValueMember = "Key";

            cmbTipoFatturazione.DataSource = new BindingSource(tipoFatturazioneDict, null);
            cmbTipoFatturazione.DisplayMember = "Value";
            cmbTipoFatturazione.ValueMember = "Key";

            // When pTipoFileFiscale is null the selection stays on whatever the binding picked,
            // usually the first item; pTipoFatturazione is not applied to any control.
            if (pTipoFileFiscale != null)
                cmbServizio.SelectedValue = pTipoFileFiscale;

  

            // The service combo is read-only here, so the returned tipoFileFiscale is always the
            // preselected value or the binding's initial item.
            cmbServizio.Enabled = false;
            
            

            //ottenio la risposta dai controlli e verifico se premuto OK o Cancel
            DialogResult res = await ShowIntoPanelAsync(formRef.RenderingZone);
            // Only OK reads the controls; any other result returns null, which is how callers tell
            // a cancel apart from a filled response.
            if (res == System.Windows.Forms.DialogResult.OK)
            {
                risultato.FileTelematico = txtFileTelematico.Text;
                risultato.tipoFileFiscale = (TipoFileFiscaleEnum)cmbServizio.SelectedValue;
                risultato.tipoFatturazione = (TipoFatturazioneEnum)cmbTipoFatturazione.SelectedValue;



            }
            else
            {
                risultato = null;
            }


          

            return risultato;




        }

        /// <summary>
        /// Reruns the validator from a reset state on every OK press, registers the three input
        /// controls and records an error for each failing rule. It shows the errors anchored to the
        /// OK button and returns true only when no error was recorded.
        /// </summary>
        protected override bool Validazione(bool pSpostaInMultitab = true)
        {
            validatore.Inizializza();
            validatore.ResettaStatoErrori();


            //aggiungo i vari controlli
            validatore.AggiungiControllo(cmbServizio);
            validatore.AggiungiControllo(cmbTipoFatturazione);
            
            validatore.AggiungiControllo(txtFileTelematico);

            // Trimming makes a path of only spaces count as missing.
            if (string.IsNullOrEmpty(txtFileTelematico.Text.Trim()))
            {
                validatore.SetError(txtFileTelematico, "Indicare il file telematico da caricare.", EsitoOperazioneEnum.errore);
            }

            //verifico se c'è un errore su qualcuno dei controlli
            if (cmbServizio.SelectedItem.ToString() == "")
            {
                validatore.SetError(cmbServizio, "Selezionare il tipo file fiscale.", EsitoOperazioneEnum.errore);
            }
            if (cmbTipoFatturazione.SelectedItem.ToString() == "")
            {
                validatore.SetError(cmbServizio, "Selezionare come deve essere fatturato il servizio.", EsitoOperazioneEnum.errore);
            }

            if (validatore.StatoErrore == EsitoOperazioneEnum.errore)
            {
                validatore.MostraErrori(cmdOK);

            }

            return validatore.StatoErrore == EsitoOperazioneEnum.ok;




        }

        /// <summary>
        /// Cancel completes the pending result without validation, so the panel can always be
        /// dismissed.
        /// </summary>
        private void CmdAnnulla_Click(object sender, EventArgs e)
        {
            tcsResult?.SetResult(DialogResult.Cancel);
        }

        /// <summary>
        /// A failed validation leaves tcsResult pending, so the panel stays open for correction.
        /// </summary>
        private void CmdOK_Click(object sender, EventArgs e)
        {
            if (Validazione())
            {
                tcsResult?.SetResult(DialogResult.OK);
            }
        }

        /// <summary>
        /// A null result means the dialog was dismissed, so the text box keeps its previous path.
        /// </summary>
        private async void cmdCartella_Click(object sender, EventArgs e)
        {
            string OpenFileDialogResult = await ApriFileConDialogoAsync();
            if (OpenFileDialogResult !=null)
            {
                txtFileTelematico.Text = OpenFileDialogResult;
            }
        }

        /// <summary>
        /// ShowDialog is modal and blocks, so the TaskCompletionSource is already completed when it
        /// is awaited. The method returns the chosen path, or null if the user did not confirm.
        /// </summary>
        public async Task<string> ApriFileConDialogoAsync()
        {
            var tcsFile = new TaskCompletionSource<string>();
            using OpenFileDialog pickerHome = new OpenFileDialog();
            
            pickerHome.Filter = "All Files (*.*)|*.*";
            pickerHome.FilterIndex = 1;

            if (pickerHome.ShowDialog() == DialogResult.OK)
            {
                tcsFile.SetResult(pickerHome.FileName);
            }
            else
            {
                tcsFile.SetResult(null);
            }

            return await tcsFile.Task;

        }

        /// <summary>
        /// Releases the designer-created components before the base disposes the control itself.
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
