/*
 * Shows a parameter panel for download-style operations and returns the values the user confirms.
 * The caller describes the panel with a CParametriLancio that says, for each option, whether its
 * control is visible and what its initial value is. MostraForm applies that description, awaits
 * ShowIntoPanelAsync, and on OK copies every control's value into a CRispostaParametriLancio, or
 * returns null otherwise. The OK handler completes tcsResult only when Validazione passes, which
 * checks the date range, that the folder exists and, for F24 downloads, the file type.
 */
using GecoWebScraping.Classi;
using System;
using System.ComponentModel;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using TestScrapingLauncher.Classi;
using TestScrapingLauncher.Classi.Interfacce;
using TestScrapingLauncher.Controlli;
using TestScrapingLauncher.Forms.Controlli;

namespace TestScrapingLauncher
{
    public partial class UcParametriLancioOperazione : UcBase
    {
        /// <summary>
        /// Both constructors share Inizializzazioni; this one also passes the host form, operation
        /// and parent to the base.
        /// </summary>
        public UcParametriLancioOperazione(IFrmPrincipale pForm, OperazioniDisponibiliEnum pOperazione, object pPadre) : base(pForm, pOperazione, pPadre)
        {
            Inizializzazioni();

        }

        public UcParametriLancioOperazione()
        {
            Inizializzazioni();
            
        }

        CValidatoreControlli validatore;

        private OperazioniDisponibiliEnum operazione { get; set; }

        private IContainer components;
        private Label lblAllaData;
        private Label lblDallaData;
        private DateTimePicker dtpDallaData;
        private DateTimePicker dtpAllaData;
        private Label label2;
        private Label lblTipoFileF24;
        private ComboBox cmbTipoFileF24;
        private TextBox txtCartella;
        private Label lblCartella;
        private CheckBox chkSoloSDISconosciuti;
        private CheckBox chkCartelleSeparate;
        private Button cmdCartella;
        private CheckBox chkAdesione;
        private Label lblSummary;
        private CheckBox chkVerificaDurc;
        private CheckBox chkSuddividiPerSDI;
        private CheckBox chkSalvaPDF;
        private RadButton cmdAnnulla;
        private RadButton cmdOK;
        private RadPanel radPanel1;
        private RadPanel radPanel2;
        private RadPictureBox picIconaOperazione;
        private RadLabel lblTitoloOperazione;
        private RadLabel lblTitolo;
        private CheckBox chkFattureAttive;
        private CheckBox chkConvertiP7m;

        /// <summary>
        /// Sets default dates before MostraForm runs: opened on 15 March at 10:00, the range is 15
        /// February 10:00 to 15 March 10:00. SetData replaces them only where the caller supplied a
        /// date.
        /// </summary>
        private void Inizializzazioni()
        {
            InitializeComponent();



            //ridefinisco il dialogresult del tasto ok e lo aggancio all'evento click
            cmdOK.DialogResult = DialogResult.OK;
            cmdOK.Click += CmdOK_Click;
            cmdAnnulla.Click += CmdAnnulla_Click;

            dtpDallaData.Value = DateTime.Now.AddMonths(-1);
            dtpAllaData.Value = DateTime.Now;

            this.BackColor = CIstanzaScraping.colorePrincipaleInterfacciaUI;

            //istanzio il validatore
            validatore = new CValidatoreControlli(this);

            //ridefinisco il tabOrder
            TabOrderManager tom = new TabOrderManager(this);
            tom.SetTabOrder(TabOrderManager.TabScheme.AcrossFirst);





        }


        /// <summary>
        /// Applies the caller's visibility and value settings to every control, with the F24 combo
        /// and the folder handled specially. It then waits for the user and builds the response
        /// from the controls' final state.
        /// </summary>
        public async Task<CRispostaParametriLancio> MostraForm(OperazioniDisponibiliEnum pOperazione, CParametriLancio pParametriLancio)
        {
     

            operazione = pOperazione;

            CRispostaParametriLancio risultato = new CRispostaParametriLancio();

       
            //gestione dell'icona
            var ResultIcona = formRef.GetIconaNomeOperazione(this.operazione);
            RadSvgImage icona = ResultIcona.IconaOperazione;
            string titoloOperazione = ResultIcona.NomeOperazione;
            picIconaOperazione.SvgImage = icona;
            lblTitoloOperazione.Text = titoloOperazione;

            ////gestione del tipo tipo f24
            cmbTipoFileF24.Visible = false;
            lblTipoFileF24.Visible = false;

            // The F24 type is asked only for the F24 download; its first item is preselected so
            // the combo is never empty for that operation.
            if (operazione == OperazioniDisponibiliEnum.downloadTributiF24)
            {
                cmbTipoFileF24.Visible = true;
                lblTipoFileF24.Visible = true;
                cmbTipoFileF24.SelectedIndex = 0;

            }

            // One flag drives the folder button, text box and label together, so they are shown or
            // hidden as a group.
            cmdCartella.Visible = pParametriLancio.pVisibilitaCartella;
            txtCartella.Visible = pParametriLancio.pVisibilitaCartella;
            lblCartella.Visible = pParametriLancio.pVisibilitaCartella;
            txtCartella.Text = pParametriLancio.pValoreCartella;

            // An empty or blank folder falls back to the path given by
            // CUtility.GetPercorsoCartellaUtenteWindows. Because Validazione checks txtCartella
            // even when it is hidden, this fallback is what lets OK succeed when no folder is
            // shown.
            if (string.IsNullOrEmpty(txtCartella.Text.Trim()))
            {
                txtCartella.Text = CUtility.GetPercorsoCartellaUtenteWindows();
            }

            //gestione checkBox cartelle 
            chkCartelleSeparate.Visible = pParametriLancio.pVisibilitaSeparaCartelleSoggetti;
            // Each option below follows the same pattern: one caller flag sets visibility and
            // another sets the initial check. With CParametriLancio defaults, every option is
            // hidden and unchecked.
            chkCartelleSeparate.Checked = pParametriLancio.pValoreSeparaCartelleSoggetti;

            //gestione checkBox adesione
            chkAdesione.Visible = pParametriLancio.pVisibilitaAdesioneAutomatica;
            chkAdesione.Checked = pParametriLancio.pValoreAdesioneAutomatica;
            
            //gestione CheckBox controllo DURC
            chkVerificaDurc.Visible = pParametriLancio.pVisibilitaVerificaDurc;
            chkVerificaDurc.Checked = pParametriLancio.pValoreVerificaDurc;
            
            //gestione SDI Tmax
            chkSoloSDISconosciuti.Visible = pParametriLancio.pVisibilitaEscludiSdiTmax;
            chkSoloSDISconosciuti.Checked = pParametriLancio.pValoreEscludiSdiTmax;
            
            //gestione CheckBox suddividi per SDI
            chkSuddividiPerSDI.Visible = pParametriLancio.pVisibilitaSuddividiSDI;
            chkSuddividiPerSDI.Checked = pParametriLancio.pValoreSuddividiSDI;

            //gestione CheckBox salva PDF
            chkSalvaPDF.Visible = pParametriLancio.pVisibilitaSalvaPDF;
            chkSalvaPDF.Checked = pParametriLancio.pValoreSalvaPDF;

            //gestione CheckBox Fatture attive
            chkFattureAttive.Visible = pParametriLancio.pVisibilitaFattureEmesse;
            chkFattureAttive.Checked = pParametriLancio.pValoreFattureEmesse;

            //gestione CheckBox Converti P7m
            chkConvertiP7m.Visible = pParametriLancio.pvisibilitaConvertiP7m;
            chkConvertiP7m.Checked = pParametriLancio.pValoreConvertiP7m;

            //gestione date
            this.SetData(pParametriLancio.pDallaData, dtpDallaData);
            // A null date leaves the default set in Inizializzazioni untouched.
            this.SetData(pParametriLancio.pAllaData, dtpAllaData);


            //gestione combobox F24
            if (pParametriLancio.pTipoFileF24 != null)
            {
                // FindStringExact returns -1 when no item matches the enum's name, which clears
                // the selection instead of keeping index 0.
                cmbTipoFileF24.SelectedIndex = cmbTipoFileF24.FindStringExact(pParametriLancio.pTipoFileF24.ToString());
            }


            //ottenio la risposta dai controlli e verifico se premuto OK o Cancel
            DialogResult res = await ShowIntoPanelAsync(formRef.RenderingZone);
            // The dates, folder and every checkbox are copied even when hidden, so hidden options
            // return whatever value the caller supplied.
            if (res == System.Windows.Forms.DialogResult.OK)
            {
                risultato.dallaData = dtpDallaData.Value;
                risultato.allaData = dtpAllaData.Value;
                risultato.Cartella = txtCartella.Text;
                risultato.CreaCartellaPerSoggetto = chkCartelleSeparate.Checked;                
                risultato.AdesioneAutomatica = chkAdesione.Checked;
                risultato.EscludiSDITmax = chkSoloSDISconosciuti.Checked;
                risultato.VerificaDurc = chkVerificaDurc.Checked;
                risultato.SuddividiPerSDI = chkSuddividiPerSDI.Checked;
                risultato.SalvaPDF = chkSalvaPDF.Checked;
                risultato.FattureEmesse = chkFattureAttive.Checked;
                risultato.Convertip7mInXml = chkConvertiP7m.Checked;
                ////verifico se è stato selezionato il file f24
                if (cmbTipoFileF24.SelectedItem !=null)
                {
                    if (cmbTipoFileF24.SelectedItem.ToString().ToLower()=="versamenti")
                    {
                        risultato.tipoFileF24 =TipoFileF24Enum.versamenti;
                    }else if (cmbTipoFileF24.SelectedItem.ToString().ToLower() == "compensazioni")
                    {
                        risultato.tipoFileF24 = TipoFileF24Enum.compensazioni;
                    } else if (cmbTipoFileF24.SelectedItem.ToString().ToLower() == "tutti")
                    {
                        risultato.tipoFileF24 = TipoFileF24Enum.tutti;
                    }

                }



            }
            else
            {
                risultato = null;
            }


           
            

            return risultato;



        }

        /// <summary>
        /// Copies a caller date into the picker when one is given. A value outside the picker's
        /// MinDate and MaxDate makes the Value setter throw, and the picker then shows the current
        /// time instead.
        /// </summary>
        private void SetData(DateTime? pData, DateTimePicker pControlloPicker)
        {

            if (pData !=null)
            {
                try
                {

                    //se la data passata è stata settata
                    pControlloPicker.Value = pData.Value;


                }
                catch (Exception)
                {

                    //setto il valore di default
                    pControlloPicker.Value = DateTime.Now;
                }

            }


        }

        /// <summary>
        /// Resets the validator and registers the dates, F24 combo and folder. It records an error
        /// for each failing rule and returns true only if none was recorded.
        /// </summary>
        protected override bool Validazione(bool pSpostaInMultitab = true)
        {
            validatore.Inizializza();
            validatore.ResettaStatoErrori();


            //aggiungo i vari controlli
            validatore.AggiungiControllo(dtpDallaData);
            validatore.AggiungiControllo(dtpAllaData);
            validatore.AggiungiControllo(cmbTipoFileF24);
            validatore.AggiungiControllo(txtCartella);



            //verifico data
            if (dtpDallaData.Value > dtpAllaData.Value || (dtpAllaData.Value - dtpDallaData.Value).Days == 0)
            {
                // Reached when the start is after the end or the span is under one whole day:
                // 10:00 to 20:00 on the same day gives Days 0 and is rejected, while 10:00 to
                // 10:00 the next day gives 1 and passes.
                validatore.SetError(dtpDallaData, "Intervallo date non valido", EsitoOperazioneEnum.errore);
            }

            if (string.IsNullOrEmpty(txtCartella.Text.Trim()))
            {
                validatore.SetError(txtCartella, "Indicare la cartella dove scaricare i files.", EsitoOperazioneEnum.errore);
            }

            // Directory.Exists is false for an empty path, so a blank folder records both this
            // message and the previous one.
            if (!Directory.Exists(txtCartella.Text))
            {
                validatore.SetError(txtCartella, "La cartella indicata non esiste.", EsitoOperazioneEnum.errore);
            }

            // The F24 type is checked only for the F24 download, where the combo is visible.
            if (operazione == OperazioniDisponibiliEnum.downloadTributiF24 && cmbTipoFileF24.SelectedItem.ToString() == "")
            {
                validatore.SetError(cmbTipoFileF24, "Selezionare il tipo file F24", EsitoOperazioneEnum.errore);
            }

            if (validatore.StatoErrore == EsitoOperazioneEnum.errore)
            {
                validatore.MostraErrori(cmdOK);

            }

            return validatore.StatoErrore == EsitoOperazioneEnum.ok;




        }

        /// <summary>
        /// Cancel completes the pending result without validation.
        /// </summary>
        private void CmdAnnulla_Click(object sender, EventArgs e)
        {
            tcsResult?.SetResult(DialogResult.Cancel);
        }

        /// <summary>
        /// If validation fails, tcsResult stays pending and the panel remains open.
        /// </summary>
        private void CmdOK_Click(object sender, EventArgs e)
        {
            if (Validazione())
            {
                tcsResult?.SetResult(DialogResult.OK);
            }
        }

        /// <summary>
        /// The dialog starts from the current folder text, and the text is replaced only when the
        /// user confirms. The using declaration disposes the dialog when the handler ends.
        /// </summary>
        private void cmdCartella_Click(object sender, EventArgs e)
        {

            using RadOpenFolderDialog radFolderDialog = new RadOpenFolderDialog();

            radFolderDialog.FileName = txtCartella.Text;
            radFolderDialog.RestoreDirectory = true;
            radFolderDialog.ShowNetworkLocations = true;
            if (radFolderDialog.ShowDialog() == DialogResult.OK)
            {
                txtCartella.Text = radFolderDialog.FileName;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }

    /// <summary>
    /// Caller-side description of the panel: for each option, a visibility flag and an initial
    /// value that MostraForm applies to the matching control. The defaults hide every option, leave
    /// it unchecked and keep the folder empty.
    /// </summary>
    public class CParametriLancio
    {
        public DateTime? pDallaData { get; set; }
        public DateTime? pAllaData { get; set; }
        /// <summary>
        /// Null keeps the F24 combo on its first item; otherwise the enum name is looked up among
        /// the combo's items.
        /// </summary>
        public TipoFileF24Enum? pTipoFileF24 { get; set; } = null;

        public bool pVisibilitaDownloadCheckBox { get; set; } = false;
        public bool pValoreDownloadCheckBox { get; set; } = false;
        public string pTestoDownloadCheckBox { get; set; } = "";

        /// <summary>
        /// This flag and the folder value feed the folder controls; an empty value is replaced by
        /// the fallback path at display time.
        /// </summary>
        public bool pVisibilitaCartella { get; set; } = false;
        public string pValoreCartella { get; set; } = "";

        public bool pVisibilitaSeparaCartelleSoggetti { get; set; } = false;
        public bool pValoreSeparaCartelleSoggetti { get; set; } = false;

        public bool pVisibilitaAdesioneAutomatica { get; set; } = false;
        public bool pValoreAdesioneAutomatica { get; set; } = false;
        
        public bool pVisibilitaEscludiSdiTmax { get; set; } = false;
        public bool pValoreEscludiSdiTmax { get; set; } = false;
        
        public bool pVisibilitaVerificaDurc { get; set; } = false;
        public bool pValoreVerificaDurc { get; set; } = false;

        public bool pVisibilitaSuddividiSDI { get; set; } = false;
        public bool pValoreSuddividiSDI { get; set; } = false;
        
        public bool pVisibilitaSalvaPDF { get; set; } = false;
        public bool pValoreSalvaPDF { get; set; } = false;

        public bool pVisibilitaFattureEmesse { get; set; } = false;
        public bool pValoreFattureEmesse { get; set; } = false;
        
        public bool pvisibilitaConvertiP7m { get; set; } = false;
        public bool pValoreConvertiP7m { get; set; } = false;





    }


}
