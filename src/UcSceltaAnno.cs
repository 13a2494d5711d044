using GecoWebScraping.Classi;
using System;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Forms;
using TestScrapingLauncher.Classi;
using TestScrapingLauncher.Classi.Interfacce;
using TestScrapingLauncher.Controlli;
using TestScrapingLauncher.Forms;
using TestScrapingLauncher.Forms.Controlli;

namespace TestScrapingLauncher
{
    /// <summary>
    /// User Control che permette di selezionare un anno
    /// </summary>
    public partial class UcSceltaAnno : UcBase
    {
        private OperazioniDisponibiliEnum operazione { get; set; }
        private CValidatoreControlli validatore;

        private void Inizializzazioni()
        {
            InitializeComponent();
            cmdOK.DialogResult = DialogResult.OK;
            cmdOK.Click += CmdOK_Click;
            cmdAnnulla.Click += CmdAnnulla_Click;
            // The year is limited to 2000–2050 and defaults to the previous year. For example, run
            // in 2025, it starts at 2024.
            txtAnno.Minimum = 2000;
            txtAnno.Maximum = 2050;
            txtAnno.Value = DateTime.Now.Year - 1;
            this.BackColor = CIstanzaScraping.colorePrincipaleInterfacciaUI;
            validatore = new CValidatoreControlli(this);
            TabOrderManager tabOrderManager = new TabOrderManager(this);
            tabOrderManager.SetTabOrder(TabOrderManager.TabScheme.AcrossFirst);
        }

        /// <summary>
        /// Inizializza il controllo UcSceltaAnno vuoto e senza parametri.
        /// Utilizzato per la visualizzazione del designer.
        /// </summary>
        public UcSceltaAnno()
        {
            Inizializzazioni();
        }


        /// <summary>
        /// Inizializza un nuovo controllo UcSceltaAnno.
        /// </summary>
        /// <param name="pForm">Form padre</param>
        /// <param name="pOperazione">Operazione associata</param>
        /// <param name="pPadre">Oggetto con il quale ritornare i risultati</param>
        public UcSceltaAnno(IFrmPrincipale pForm, OperazioniDisponibiliEnum pOperazione, Object pPadre) : base(pForm, pOperazione, pPadre)
        {
            Inizializzazioni();
        }

        /// <summary>
        /// Mostra il controllo nella form alla posizione corretta e restituisce la selezione dell'utente in modo asincrono.
        /// </summary>
        /// <param name="pOperazione"></param>
        /// <param name="pAnnoDa"></param>
        /// <param name="pAnnoA"></param>
        /// <param name="pTestoEtichettaAnnoDa">Testo delle label per anno DA</param>
        /// <param name="pTestoEtichettaAnnoA">Testo della label per anno A</param>
        /// <param name="pTestoDownloadCheckBox">Se specificato e visibile la spunta sul download file</param>
        /// <param name="pVisibilitaDownloadCheckBox">Se visibile la spunta sul download file</param>
        /// <param name="pValoreDownloadCheckBox">Se attiva la spunta sul download file</param>
        /// <param name="pVisibilitaCartella">Se visibile la casella e il bottone per modificare la cartella</param>
        /// <param name="pValoreCartella"></param>
        /// <param name="pVisibilitaSeparaCartelleSoggetti">Controlla la visibilità della checkbox per attivare o disattivare la creazione di cartelle separate per soggetto</param>
        /// <param name="pValoreSeparaCartelleSoggetti">Controlla il valore della checkbox per attivare o disattivare la creazione di cartelle separate per soggetto</param>
        /// <param name="pVisibilitaAdesioneAutomatica">Controlla la visibilità della checkbox per attivare o disattivare le operazioni di adesione automatica</param>
        /// <param name="pValoreAdesioneAutomatica">Controlla il valore della checkbox per attivare o disattivare le operazioni di adesione automatica</param>
        /// <param name="pVisibilitaEscludiSdiTmax">Controlla la visibilità della checkbox per attivare o disattivare l'esclusione degli SDI gia presenti sul cloud, appartenenti a soggetti non gestiti</param>
        /// <param name="pValoreEscludiSdiTmax">Controlla il valore della checkbox per attivare o disattivare l'esclusione degli SDI gia presenti sul cloud, appartenenti a soggetti non gestiti</param>
        /// <returns></returns>
        public async Task<CRispostaParametriLancio> MostraForm(OperazioniDisponibiliEnum pOperazione, int? pAnnoDa = null, int? pAnnoA = null, string pTestoEtichettaAnnoDa = "Anno di riferimento", string pTestoEtichettaAnnoA = "Anno", string pTestoDownloadCheckBox = ""
            , Boolean pVisibilitaDownloadCheckBox = false, Boolean pValoreDownloadCheckBox = false, Boolean pVisibilitaCartella = false, string pValoreCartella = "", Boolean pVisibilitaSeparaCartelleSoggetti = false, Boolean pValoreSeparaCartelleSoggetti = false, Boolean pVisibilitaAdesioneAutomatica = false, Boolean pValoreAdesioneAutomatica = false, Boolean pVisibilitaEscludiSdiTmax = false, Boolean pValoreEscludiSdiTmax = false)
        {
            this.operazione = pOperazione;
            CRispostaParametriLancio risultato = new CRispostaParametriLancio();

            // si configura l'icona per l'operazione selezionata
            (var icona, var titoloLancio) = formRef.GetIconaNomeOperazione(this.operazione);
            picIconaOperazione.SvgImage = icona;
            lblTitoloOperazione.Text = titoloLancio;

            // si configurano le etichette per l'anno da/a
            lblDallaData.Text = pTestoEtichettaAnnoDa;

            // A null pAnnoDa compares as false here and keeps the default. A year below 2000 is
            // replaced by the current year, not the minimum.
            if (pAnnoDa < txtAnno.Minimum)
                pAnnoDa = DateTime.Now.Year;

            // eventualmente si imposta l'anno
            if (pAnnoDa != null)
                txtAnno.Value = (decimal)pAnnoDa;


            // nel caso in cui i testi del checkbox non siano vuoti, si setta il valore
            if (!string.IsNullOrEmpty(pTestoDownloadCheckBox))
                chkDownloadFile.Text = pTestoDownloadCheckBox;

            // si imposta la visibilita e il valore del checkbox per ill download file
            chkDownloadFile.Visible = pVisibilitaDownloadCheckBox;
            chkDownloadFile.Checked = pValoreDownloadCheckBox;

            // si imposta la visibilita e il valore delle componenti relative alla cartella
            cmdCartella.Visible = pVisibilitaCartella;
            txtCartella.Visible = pVisibilitaCartella;
            lblCartella.Visible = pVisibilitaCartella;
            txtCartella.Text = pValoreCartella;

            // si imposta la visibilita e il valore della checkbox per la creazione di cartelle separate per soggetto
            chkCartelleSeparate.Visible = pVisibilitaSeparaCartelleSoggetti;
            chkCartelleSeparate.Checked = pValoreSeparaCartelleSoggetti;

            // si imposta la visibilita della checkbox per l'adesione automatica
            chkAdesione.Visible = pVisibilitaAdesioneAutomatica;
            chkAdesione.Checked = pValoreAdesioneAutomatica;

            // si imposta la visibilità e il valore della checkbox per l'esclusione degli SDI gia presenti sul cloud, appartenenti a soggetti non gestiti
            chkSoloSDISconosciuti.Visible = pVisibilitaEscludiSdiTmax;
            chkSoloSDISconosciuti.Checked = pValoreEscludiSdiTmax;

            // si visualizza il panel da finestra di dialogo e ritorna la selezione dell'utente
            DialogResult dr = await ShowIntoPanelAsync(formRef.RenderingZone);

            // se l'utente ha premuto OK
            if (dr == DialogResult.OK)
            {
                // si configura l'anno
                risultato.Anno = (int)txtAnno.Value;

                // si configura il download file
                risultato.DownloadFile = chkDownloadFile.Checked;

                // si imposta la cartella
                risultato.Cartella = txtCartella.Text;

                // si imposta il varlore della checkbox per la creazione di cartelle separate per soggetto
                risultato.CreaCartellaPerSoggetto = chkCartelleSeparate.Checked;

                // si imposta il varlore della checkbox per l'adesione automatica
                risultato.AdesioneAutomatica = chkAdesione.Checked;

                // si imposta il valore della checkbox per l'esclusione degli SDI gia presenti sul cloud, appartenenti a soggetti non gestiti
                risultato.EscludiSDITmax = chkSoloSDISconosciuti.Checked;
            }
            // altrimenti si è annullata l'operazione
            else
                risultato = null;

            return risultato;


        }

        /// <summary>
        /// Valida la form prima della chiusura
        /// </summary>
        protected override Boolean Validazione(Boolean pSpostaInMultitab = true)
        {
            validatore.Inizializza();
            validatore.AggiungiControllo(txtAnno);
            validatore.AggiungiControllo(txtCartella);




            // Controllo Anno
            if (String.IsNullOrEmpty(txtAnno.Text.Trim()))
                validatore.SetError(txtAnno, "Specificare l'anno", EsitoOperazioneEnum.Errore);

            // Controllo Cartella
            if (txtCartella.Visible)
            {
                if (String.IsNullOrEmpty(txtCartella.Text.Trim()))
                    validatore.SetError(txtCartella, "Indicare la cartella dove scaricare i files.", EsitoOperazioneEnum.Errore);

                // Directory.Exists is false for empty text. An empty folder therefore shows both
                // the missing and the not-found messages.
                if (!Directory.Exists(txtCartella.Text))
                    validatore.SetError(txtCartella, "La cartella indicata non esiste.", EsitoOperazioneEnum.Errore);
            }

            // Errors are shown next to the OK button. OK is returned only when no error was set.
            if (validatore.StatoErrore == EsitoOperazioneEnum.Errore)
                validatore.MostraErrori(cmdOK);

            return validatore.StatoErrore == EsitoOperazioneEnum.OK;
        }

        /// <summary>
        /// Su annulla chiude la form
        /// </summary>
        private void CmdAnnulla_Click(object sender, EventArgs e)
        {
            // Cancel skips validation and closes straight away. MostraForm then returns null.
            tcsResult?.SetResult(DialogResult.Cancel);
        }

        /// <summary>
        /// Su OK effettua la validazione e se tutto è corretto scatena l'evento di chiusura
        /// </summary>
        private void CmdOK_Click(object sender, EventArgs e)
        {
            // The dialog closes with OK only after validation passes. Otherwise it stays open with
            // the errors shown.
            if (Validazione())
            {
                tcsResult?.SetResult(DialogResult.OK);
            }
        }

        private void txtAnno_ValueChanged(object sender, EventArgs e)
        {
            // Income data refers to the year before the chosen one. For example, 2024 shows CU of
            // 2024 for income of 2023.
            lblSummary.Text = $"Saranno scaricati i dati delle CU dell'anno {txtAnno.Value} riferiti ai redditi dell'anno {txtAnno.Value - 1}";
        }

        private void cmdCartella_Click(object sender, EventArgs e)
        {
            Telerik.WinControls.UI.RadOpenFolderDialog folderDialog = new Telerik.WinControls.UI.RadOpenFolderDialog();
            // The folder dialog starts from the folder already typed, if there is one.
            folderDialog.FileName = txtCartella.Text;
            folderDialog.RestoreDirectory = true;
            folderDialog.ShowNetworkLocations = true;

            if (folderDialog.ShowDialog() == DialogResult.OK)
            {
                // The text changes only on OK, so cancelling the dialog keeps the previous folder.
                txtCartella.Text = folderDialog.FileName;
            }
        }
    }
}
