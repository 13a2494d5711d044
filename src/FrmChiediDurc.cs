/*
 * Drives a modal dialog that checks a supplier's DURC by codice fiscale or partita IVA for a
 * condominium chosen from the profile's list. MostraForm stores the profile and operation, then
 * shows the form; the Shown handler binds the combo, and OK closes the dialog only after
 * Validazione passes. Verifica runs the same validation, then fetches the DURC through
 * CGestioneDurc. If the DURC is not regular and current, it offers a request by PEC; otherwise it
 * parks the result in cmdDownloadDurc.Tag for the download button. Editing the supplier code or
 * the condominium clears that parked result, so a download always matches the current inputs.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GecoWebScraping.Classi;
using GecoWebScraping.Classi.Dati;
using JR.Utils.GUI.Forms;
using TestScrapingLauncher.Classi;
using TestScrapingLauncher.Classi.Interfacce;
using TestScrapingLauncher.Forms.Controlli;

namespace TestScrapingLauncher
{
    public partial class FrmChiediDurc : Form
    {
        /// <summary>
        /// Built in the constructor with this form; Validazione re-initialises it on each call and
        /// records per-control errors.
        /// </summary>
        private CValidatoreControlli validatore;
        /// <summary>
        /// Assigned by MostraForm before ShowDialog. It supplies the combo's list and is passed to
        /// both DURC requests. While it is null the combo stays unbound.
        /// </summary>
        private CConfigurazioneProfiloCaronte profilo = null;
        private IFrmPrincipale formRef = null;

        private OperazioniDisponibiliEnum operazione {get; set;}

        public FrmChiediDurc(IFrmPrincipale pFrmLancio)
        {
            InitializeComponent();

            formRef = pFrmLancio;

            // Enter triggers cmdOK; CmdOK_Click sets the dialog's result.
            AcceptButton = cmdOK;
            cmdOK.Click += CmdOK_Click;
            cmdAnnulla.Click += CmdAnnulla_Click;
            FormClosing += FrmChiediDurc_FormClosing;
            BackColor = CIstanzaScraping.colorePrincipaleInterfacciaUI;
            Shown += FrmChiediDurc_Shown;

            validatore = new CValidatoreControlli(this);
            // Runs after InitializeComponent, so the tab order covers every control the designer
            // created.
            TabOrderManager tom = new TabOrderManager(this);
            tom.SetTabOrder(TabOrderManager.TabScheme.AcrossFirst);

            txtCFPiva.TextChanged += TxtCFPiva_TextChanged;
           
            cmbCondominio.SelectedValueChanged += CmbCondominio_SelectedValueChanged;
        }

        private void CmbCondominio_SelectedValueChanged(object sender, EventArgs e)
        {
            // Any change of condominium invalidates a DURC fetched earlier, so the download button
            // is disabled and its parked result dropped.
            cmdDownloadDurc.Enabled = false;
            cmdDownloadDurc.Tag = null;
        }

        private void TxtCFPiva_TextChanged(object sender, EventArgs e)
        {
            // Same reset as for the combo: a DURC fetched for a previous code must not be
            // downloadable once the code is edited.
            cmdDownloadDurc.Enabled = false;
            cmdDownloadDurc.Tag = null;
        }

        private void FrmChiediDurc_Shown(object sender, EventArgs e)
        {
            txtCFPiva.Focus();
            // Binding is done here rather than in the constructor, because profilo is only known
            // once MostraForm has run.
            AggiornaBindingComboCondomini();
        }

        private void FrmChiediDurc_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Abort is the marker set by a failed validation. Cancelling the close keeps the
            // dialog open so the user can fix the inputs.
            if (DialogResult == DialogResult.Abort)
            { e.Cancel = true; }
        }

        private void CmdAnnulla_Click(object sender, EventArgs e)
        { Close(); }

        /// <summary>
        /// Validation failure sets Abort so FormClosing cancels; on success the OK result closes the dialog.
        /// </summary>
        private void CmdOK_Click(object sender, EventArgs e)
        {
            if (!Validazione())
            {
                // Setting DialogResult makes the modal form try to close;
                // FrmChiediDurc_FormClosing sees Abort and cancels.
                DialogResult = DialogResult.Abort;
                return;
            }
            // Il risultato OK si assegna solo dopo la validazione (sotto Mono un pulsante con DialogResult chiude subito)
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Returns the initial OK outcome when the dialog is closed with OK, Annullata otherwise.
        /// </summary>
        public CEsitoOperazione MostraForm(OperazioniDisponibiliEnum pOperazione, CConfigurazioneProfiloCaronte pProfilo)
        {
            operazione = pOperazione;
            //istanza per tornare in chiamata presodente: in caso di successo rimane quella dell'inzio se non la sovrascrivo
            CEsitoOperazione myEO = new CEsitoOperazione(EsitoOperazioneEnum.OK,
                                     TipoErroreEnum.None,
                                     "Verifica Durc completata con successo");
            profilo = pProfilo;
            StartPosition = FormStartPosition.CenterParent;
            // Any result other than OK, for example Cancel from Annulla or the close box, replaces
            // the initial OK outcome with Annullata.
            if (ShowDialog() != DialogResult.OK)
                myEO = new CEsitoOperazione(EsitoOperazioneEnum.Annullata, TipoErroreEnum.None, "Verifica Durc annullata");

            return myEO;
        }

        private void AggiornaBindingComboCondomini()
        {
            if (profilo == null)
                return;

            SuspendLayout();
            BindingSource bs = new BindingSource();
            // DropDownList blocks free text, so SelectedItem is always a bound entry or null.
            // Validazione relies on this.
            cmbCondominio.DropDownStyle = ComboBoxStyle.DropDownList;
            bs.DataSource = profilo.listaCondominiAmministrati;
            // DisplayMember and ValueMember name properties of the list items: the shown text
            // comes from getNomeParlante and the value from cf_piva.
            cmbCondominio.DisplayMember = "getNomeParlante";
            cmbCondominio.ValueMember = "cf_piva";
            cmbCondominio.DataSource = bs;

            cmbCondominio.Invalidate();
            PerformLayout();
        }
        /// <summary>
        /// esegue la validazione formale dei campi presenti nella form
        /// </summary>
        /// <returns></returns>
        private bool  Validazione()
        {
            // Clears errors from a previous run before new ones are recorded.
            validatore.Inizializza();
            validatore.AggiungiControllo(txtCFPiva);
            if (string.IsNullOrEmpty(txtCFPiva.Text.Trim()))
            {
                validatore.SetError(txtCFPiva, "Specificare codice fiscale / partiva iva del fornitore", EsitoOperazioneEnum.KO);
            }
            else
            {
                string cfPiva = txtCFPiva.Text.Trim();
                // Only lengths 16 and 11 reach a format check. A 10-character entry gets just this
                // generic error, because neither of the checks below runs.
                if(cfPiva.Length != 16 && cfPiva.Length != 11)
                    validatore.SetError(txtCFPiva, "Specificare un codice fiscale o partiva iva valida.", EsitoOperazioneEnum.KO);

                if (cfPiva.Length == 16)
                {
                    if (!CUtility.VerificaCodiceFiscale(cfPiva))
                        validatore.SetError(txtCFPiva, "Il codice fiscale specificato non è valido.", EsitoOperazioneEnum.KO);
                }

                if (cfPiva.Length == 11)
                {
                    if (!CUtility.PartitaIvaValida(cfPiva))
                        validatore.SetError(txtCFPiva, "La partita iva specificata non è valida.", EsitoOperazioneEnum.KO);
                }
            }

            // The combo is required as well, so Verifica and OK both demand a selected
            // condominium.
            if (cmbCondominio.SelectedItem == null)
            {
                validatore.SetError(cmbCondominio, "Selezionare un soggettoFiscale.", EsitoOperazioneEnum.KO);
            }


            if (validatore.StatoErrore == EsitoOperazioneEnum.KO)
                validatore.MostraErrori(cmdOK);

            return validatore.StatoErrore == EsitoOperazioneEnum.OK;
        }

        /// <summary>
        /// This handler is async void and awaits the progress form, so the UI stays responsive
        /// during both network calls.
        /// </summary>
        private async void cmdVerificaDurc_Click(object sender, EventArgs e)
        {
            //disabilito il tasto di download, altrimenti dovrei fare delle operazioni aggiuntive per tener traccia del codice fiscale per cui ho scaricato il durc
            cmdDownloadDurc.Enabled = false;

            if (!Validazione())
            {
                // Same Abort pattern as CmdOK_Click: the close attempt is cancelled and the dialog
                // stays open with the errors shown.
                DialogResult = DialogResult.Abort;
                return;
            }
            CGestioneDurc myGestore = new CGestioneDurc();
            List<CInfoFornitore> listaCf = new List<CInfoFornitore>();
            listaCf.Add(new CInfoFornitore(txtCFPiva.Text.Trim(), ""));
            // The value returned by the lambda is not used. The outcome is read back from
            // myGestore below, keyed by the same trimmed code.
            await FrmProgress.MostraForm("", "Richiesta info Durc..", this, async () =>
            {
                return await myGestore.RichiediInfoDurcAPI(listaCf, profilo);
            });
            
            CEsitoOperazione esito = myGestore.getInfoDurc(txtCFPiva.Text.Trim());

            bool MostraMessaggioQuery = false;
            if(esito.esito != EsitoOperazioneEnum.OK)
            {
                // On a failed lookup only the description is shown, and the download button stays
                // disabled from the start of the handler.
                txtLog.Text = esito.descrizione;
                return;
            }
            else
            {
                CDurcFornitori durc = (esito.datoAggiuntivo as CDurcFornitori);
                if(durc == null)
                {
                    txtLog.Text = "Non ho ricevuto alcun dato utile dal database di Caronte.";
                    return;
                }
                else
                { 
                    txtLog.Text = durc.RiepilogoTestuale();
                    // Any state other than regular and current leads to the offer of a PEC request
                    // instead of enabling the download.
                    if(durc.Stato != CStatoDurcFornitoreEnum.RegolareInCorsoDiValidita)
                        MostraMessaggioQuery= true;
                }

                // The as-cast yields null if the selected item is not a CSoggettoFiscale, and the
                // code guards for that case.
                CSoggettoFiscale sf = cmbCondominio.SelectedItem as CSoggettoFiscale;
                if(sf == null)
                {
                    CUtility.CaronteMessageBox("Impossibile fare la richiesta Durc se non si specifica il soggettoFiscale per il quale se ne fa richiesta", "Richiesta Durc", MessageBoxButtons.OK, MessageBoxIcon.Hand, LogEntryType.Error);
                    return;
                }

                if (MostraMessaggioQuery)
                {
                    if (CUtility.CaronteMessageBox("Il durc richiesto non è disponibile, vuoi fare la richiesta? ", "Richiesta Durc", MessageBoxButtons.YesNo, 
                        MessageBoxIcon.Question, LogEntryType.Error) == true)
                    {
                        // The PEC request is built as one CDatiFattura pairing the condominium's
                        // cf_piva with the supplier code.
                        List<CDatiFattura> listaFatture = new List<CDatiFattura>();
                        listaFatture.Add(
                            new CDatiFattura()
                            {
                                CodiceSoggettoFiscale = sf.cf_piva,
                                IdentificativoFornitore = txtCFPiva.Text.Trim()
                            });
                        await FrmProgress.MostraForm("", "Richiesta Durc tramite Pec..", this, async () =>
                        {
                            return await myGestore.inviaRichiestaDurcViaPEC(profilo, listaFatture);
                        });
                    }
                }
                else
                {
                    //materializzo in appoggio la struttura del durc.. quando premo il pulsante ne scarico il pdf
                    cmdDownloadDurc.Enabled = true;
                    // The Tag keeps this DURC until either input changes or Verifica is pressed
                    // again.
                    cmdDownloadDurc.Tag = durc;
                }
            }
        }

        private void cmdDownloadDurc_Click(object sender, EventArgs e)
        {
            // The Tag is null unless the last Verifica found a regular DURC for the current
            // inputs.
            CDurcFornitori durc = cmdDownloadDurc.Tag as CDurcFornitori;

            if (durc != null)
            {
                if (CUtility.CaronteMessageBox("Vuoi scaricare il Durc?", "Richiesta Durc", MessageBoxButtons.YesNo,
                        MessageBoxIcon.Question, LogEntryType.Error) == true)
                {
                    CGestioneDurc myGestore = new CGestioneDurc();
                    // The file is looked up by the DURC's own CodiceFiscalePiva, not by the
                    // current text box.
                    CEsitoOperazione esito = myGestore.GetFileDurc(durc.CodiceFiscalePiva);
                    if (esito.esito == EsitoOperazioneEnum.OK)
                    {
                        // On success datoAggiuntivo holds a path, and Process.Start opens it with
                        // the shell's associated application.
                        System.Diagnostics.Process.Start(esito.datoAggiuntivo as string);
                    }
                    else
                        CUtility.CaronteMessageBox(esito);

                }
            }
        }
    }
}
