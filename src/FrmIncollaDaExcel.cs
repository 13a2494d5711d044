/*
 * Turns text pasted from a spreadsheet into delegation requests, one per non-blank line. Each line
 * holds a condominium code plus an administrator code separated by a TAB, or only the condominium
 * code when DisabilitaNecessitaColonnaAmministratore is set before MostraForm. Pressing OK runs
 * Validazione, which rebuilds listaRichiesteDelega and pads codes that lost leading zeros. It
 * keeps the dialog open on any error. MostraForm returns the parsed list wrapped in
 * CRispostaParametriLancio, or null when the dialog ends without OK.
 */
using GecoWebScraping.Classi;
using JR.Utils.GUI.Forms;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace TestScrapingLauncher
{
    public partial class FrmIncollaDaExcel : Form
    {
        /// <summary>
        /// Shows every validation message joined next to the text box. It is cleared at the start
        /// of each validation.
        /// </summary>
        private ErrorProvider errorProvider;

        private OperazioniDisponibiliEnum operazione { get; set; }

        /// <summary>
        /// Must be set before MostraForm: it changes both the title text and the expected column
        /// count from 2 to 1.
        /// </summary>
        public bool DisabilitaNecessitaColonnaAmministratore { get; set; }
        /// <summary>
        /// Rebuilt by every Validazione call. After OK it holds exactly the rows parsed on the last
        /// successful pass.
        /// </summary>
        public List<CRichiestaDelega> listaRichiesteDelega { get; set; } = new List<CRichiestaDelega>();

        public FrmIncollaDaExcel()
        {
            InitializeComponent();
            this.Text = "Incolla da Excel";
            AcceptButton = cmdOK;
            cmdOK.Click += CmdOK_Click;
            cmdAnnulla.Click += CmdAnnulla_Click;
            errorProvider = new ErrorProvider();
            FormClosing += FrmIncollaDaExcel_FormClosing;
            BackColor = CIstanzaScraping.colorePrincipaleInterfacciaUI;
        }

        private void FrmIncollaDaExcel_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Abort marks a failed validation; cancelling keeps the dialog open for correction.
            if (DialogResult == DialogResult.Abort)
            { e.Cancel = true; }
        }

        private void CmdAnnulla_Click(object sender, EventArgs e)
        { Close(); }

        private void CmdOK_Click(object sender, EventArgs e)
        {
            if (!Validazione())
            {
                // The close attempt triggered by this assignment is cancelled by
                // FrmIncollaDaExcel_FormClosing.
                DialogResult = DialogResult.Abort;
                return;
            }
            // Il risultato OK si assegna solo dopo la validazione (sotto Mono un pulsante con DialogResult chiude subito)
            DialogResult = DialogResult.OK;
        }

        public CRispostaParametriLancio MostraForm(OperazioniDisponibiliEnum pOperazione, DateTime? pDallaData = null, DateTime? pAllaData = null, TipoFileF24Enum? pTipoFileF24 = null)
        {
            operazione = pOperazione;
            CRispostaParametriLancio outSottoProcedura = new CRispostaParametriLancio();

            StartPosition = FormStartPosition.CenterParent;

            if(DisabilitaNecessitaColonnaAmministratore)
            {
                lblTitolo.Text = "Incollare da Excel elenco codici fiscali condomini";
            }

            ShowDialog();

            // Only OK passes the list on; Cancel or closing the window returns null to the caller.
            if (DialogResult == DialogResult.OK)
            { outSottoProcedura.listaRichiesteDelega = listaRichiesteDelega; }
            else
            { outSottoProcedura = null; }

            return outSottoProcedura;
        }

        /// <summary>
        /// esegue la validazione formale dei campi presenti nella form
        /// </summary>
        /// <returns></returns>
        private bool Validazione()
        {
            // A fresh list per run stops repeated OK clicks from piling up duplicate rows.
            listaRichiesteDelega = new List<CRichiestaDelega>();
            List<string> errori = new List<string>();
            errorProvider.SetError(txtRichiesteDelega, "");
            int nRiga = 0;
            foreach (string sRiga in txtRichiesteDelega.Lines)
            {
                nRiga++;
                // The split happens before trimming, so trailing tabs count as columns. "A\tB\t"
                // gives 3 fields and fails the 2-column rule.
                var arrCampi = sRiga.Split('\t');
                if (sRiga.Trim().Length > 0)
                {
                    if (DisabilitaNecessitaColonnaAmministratore)
                    {
                        if (arrCampi.Length != 1)
                        {
                            errori.Add("Incollare nel formato Codice Fiscale Condominio" + Environment.NewLine +
                                "Errore sulla riga: " + nRiga.ToString() + " " + Environment.NewLine + "Numero colonne errato (" + arrCampi.Length.ToString() + "), devono essere 1");
                            // Parsing stops at the first row with a wrong column count. Rows
                            // already added stay in the list, but the recorded error still fails
                            // validation.
                            break;
                        }
                    }
                    else
                    {
                        if (arrCampi.Length != 2)
                        {
                            errori.Add("Incollare nel formato Codice Fiscale Condominio <TAB> Codice Fiscale Amministratore." + Environment.NewLine +
                                "Errore sulla riga: " + nRiga.ToString() + " " + Environment.NewLine + "Numero colonne errato (" + arrCampi.Length.ToString() + "), devono essere 2");
                            break;
                        }
                    }

                    //dal moneto che iuo mi aspetto due colonne verifico se entrambe sono dei codici fiscali validi formalmente
                    string codF_pIvaCondominio = arrCampi[0].Trim();

                    //la partita iva del condominio può essere stata memorizzata su excel perdendo lo zero davanti, in caso ricostruisco su 11 caratteri
                    if(codF_pIvaCondominio.Trim().Length < 11)
                    {
                        // Short numeric codes are padded to 11 characters, for example "1234567"
                        // becomes "00001234567". Codes of 11 or more characters are left
                        // unchanged.
                        codF_pIvaCondominio = codF_pIvaCondominio.PadLeft(11, '0');
                    }


                    // A failed check only records an error. The row is still added below, and the
                    // error list makes validation fail.
                    if (!CUtility.CodiceFiscaleCondominioValido(codF_pIvaCondominio))
                    {
                        errori.Add("il codice fiscale del soggettoFiscale '" + codF_pIvaCondominio  + "' non risulta corretto formalmente. Riga " + nRiga.ToString());
                    }

                    string cfLegaleRapp = "";
                    if (!DisabilitaNecessitaColonnaAmministratore)
                    {
                        cfLegaleRapp = arrCampi[1].Trim();
                        // An all-digit value is treated as a partita IVA and padded like the
                        // condominium code. Anything else is checked as a codice fiscale.
                        if (CUtility.IsDigitsOnly(cfLegaleRapp))
                        {
                            //la partita iva del legale rappresentante può essere stata memorizzata su excel perdendo lo zero davanti, in caso ricostruisco su 11 caratteri
                            if (cfLegaleRapp.Trim().Length < 11)
                            {
                                cfLegaleRapp = cfLegaleRapp.PadLeft(11, '0');
                            }

                            if (!CUtility.PartitaIvaValida(cfLegaleRapp))
                            {
                                errori.Add("La partita iva del legale rappresentante '" + cfLegaleRapp + "' non risulta corretta formalmente. Riga " + nRiga.ToString());
                            }
                        }
                        else
                        {
                            if (!CUtility.VerificaCodiceFiscale(cfLegaleRapp))
                            {
                                errori.Add("il codice fiscale del legale rappresentante '" + cfLegaleRapp + "' non risulta corretto formalmente. Riga " + nRiga.ToString());
                            }
                        }
                    }
                    // In single-column mode the administrator code stays as an empty string.
                    listaRichiesteDelega.Add(new CRichiestaDelega() { CodiceFiscaleCondominio = codF_pIvaCondominio, CodiceFiscaleAmministratore = cfLegaleRapp });
                }
            }

            //nel caso non abbia aggiunto alcuna richiesta di delega segnalo la mancanza di specifica
            if (listaRichiesteDelega.Count <= 0)
            {
                // Triggered when the text is empty or holds only blank lines.
                errori.Add("Specificare almeno un soggettoFiscale / amministratore");
            }

            if (errori.Count > 0)
            {
                errorProvider.SetError(txtRichiesteDelega, string.Join(Environment.NewLine, errori));

                // These factors are static, so they also apply to any FlexibleMessageBox shown
                // later.
                FlexibleMessageBox.MAX_WIDTH_FACTOR = 0.70;
                FlexibleMessageBox.MAX_HEIGHT_FACTOR = 0.5;

                FlexibleMessageBox.Show("Si sono verificati alcuni errori, verificare formato dei dati: " + Environment.NewLine +
                       string.Join(Environment.NewLine, errori.ToArray()), "Errore nei dati");

                // A false result makes CmdOK_Click set Abort, which keeps the dialog open.
                return false;
            }

            return true;
        }
    }
}   
