/*
 * A user control that collects a ticket's subject, message text and up to five attachment file
 * paths, and returns them to an awaiting caller. MostraForm sets the editability flags and initial
 * texts, applies a uniform message font, and sets the operation icon and title. It then awaits
 * ShowIntoPanelAsync on the main form's rendering zone. The Cancel click sets a Cancel result on
 * tcsResult; the OK click sets OK only after Validazione passes. On OK the filled fields are
 * copied into a CRispostaParametriLancio, otherwise null is returned. The five browse buttons
 * share one handler that routes the chosen path by the last digit of the button's name.
 */
using GecoWebScraping.Classi;
using TestScrapingLauncher.Controlli;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using Telerik.WinControls.Primitives;
using TestScrapingLauncher.Forms.Controlli;
using TestScrapingLauncher.Classi;
using static TestScrapingLauncher.Forms.Controlli.CValidatoreControlli;
using Telerik.WinForms.Documents.Model;
using Telerik.WinControls.RichTextEditor.UI;

namespace TestScrapingLauncher
{
    public partial class UcParametriLancioTicket : UcBase
    {
        /// <summary>
        /// Created once in Inizializzazioni for this control, then cleared and refilled with the
        /// same seven controls on every Validazione call.
        /// </summary>
        private CValidatoreControlli validatore;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtAllegato1;
        private System.Windows.Forms.Label lblCartella;
        private System.Windows.Forms.Button cmdCartella1;
        private System.Windows.Forms.Label lblSummary;
        private Telerik.WinControls.UI.RadButton cmdAnnulla;
        private Telerik.WinControls.UI.RadButton cmdOK;
        private Telerik.WinControls.UI.RadPanel radPanel1;
        private Telerik.WinControls.UI.RadPanel radPanel2;
        private Telerik.WinControls.UI.RadPictureBox picIconaOperazione;
        private Telerik.WinControls.UI.RadLabel lblTitoloOperazione;
        private Telerik.WinControls.UI.RadLabel lblTitolo;
        private System.Windows.Forms.TextBox txtAllegato2;
        private System.Windows.Forms.Button cmdCartella2;
        private System.Windows.Forms.TextBox txtAllegato3;
        private System.Windows.Forms.Button cmdCartella3;
        private System.Windows.Forms.TextBox txtAllegato4;
        private System.Windows.Forms.Button cmdCartella4;
        private System.Windows.Forms.TextBox txtAllegato5;
        private System.Windows.Forms.Button cmdCartella5;
        private System.Windows.Forms.Label label1;
        private Telerik.WinControls.UI.RadTextBox txtOggetto;
        private System.Windows.Forms.Label label3;
        private Telerik.WinControls.UI.RadRichTextEditor txtMessaggio;

        /// <summary>
        /// Set by MostraForm and used there to pick the icon and title.
        /// </summary>
        private OperazioniDisponibiliEnum operazione { get; set; }

        /// <summary>
        /// When true, Validazione requires only the first attachment box; a file placed in boxes 2
        /// to 5 alone does not satisfy it.
        /// </summary>
        public bool AllegatoObbligatorio { set; get; } = false;
        /// <summary>
        /// The setter writes straight to txtOggetto, so it only works once InitializeComponent has
        /// created the control, which both constructors ensure.
        /// </summary>
        public bool AbilitaModificaOggetto
        {
            get
            {
                return _abilitaModificaOggetto;
            }
            set
            {
                _abilitaModificaOggetto = value;
                //controllo modificabilità oggetto
                txtOggetto.ReadOnly = _abilitaModificaOggetto ? false : true;

            }
        }

        /// <summary>
        /// Same pattern as AbilitaModificaOggetto, but it drives the rich editor's IsReadOnly
        /// instead of ReadOnly.
        /// </summary>
        public bool AbilitaModificaMessaggio
        {
            get
            {
                return _abilitaModificaMessaggio;
            }
            set
            {
                _abilitaModificaMessaggio = value;

                //controllo modificabilità messaggio
                txtMessaggio.IsReadOnly = _abilitaModificaMessaggio ? false : true;
                
            }
        }
      
        /// <summary>
        /// Initialising these backing fields does not run the setters, so the controls keep their
        /// designer read-only state until MostraForm assigns the properties.
        /// </summary>
        private bool _abilitaModificaOggetto = true;
        private bool _abilitaModificaMessaggio = true;

       

        #region metodi inizializzazione form
        /// <summary>
        /// Shared by both constructors; InitializeComponent must run first because every following
        /// line touches controls it creates.
        /// </summary>
        private void Inizializzazioni()
        {
            InitializeComponent();
            cmdOK.DialogResult = DialogResult.OK;
            cmdOK.Click += CmdOK_Click;

            cmdAnnulla.Click += CmdAnnulla_Click;
           
            BackColor = CIstanzaScraping.colorePrincipaleInterfacciaUI;
            
            validatore = new CValidatoreControlli(this);

            // Runs after InitializeComponent so that every child control exists when the tab order
            // is rebuilt across rows first.
            TabOrderManager tabController = new TabOrderManager(this);
            tabController.SetTabOrder(TabOrderManager.TabScheme.AcrossFirst);

            //associazione eventi pulsanti selezione allegati
            cmdCartella1.Click += cmdCartella_Click;
            cmdCartella2.Click += cmdCartella_Click;
            cmdCartella3.Click += cmdCartella_Click;
            cmdCartella4.Click += cmdCartella_Click;
            cmdCartella5.Click += cmdCartella_Click;
        }

        

        /// <summary>
        /// Forwards form, operation and parent to UcBase, then runs the same setup as the
        /// parameterless constructor.
        /// </summary>
        public UcParametriLancioTicket(TestScrapingLauncher.Classi.Interfacce.IFrmPrincipale pForm, 
            OperazioniDisponibiliEnum pOperazione, 
            object pPadre) 
            : base(pForm, pOperazione, pPadre)
        {
            Inizializzazioni();
        }

        /// <summary>
        /// Runs the shared setup without passing a form, operation or parent to the base.
        /// </summary>
        public UcParametriLancioTicket()
        {
            Inizializzazioni();
        }

        #endregion

        #region metodi di primo accesso / refresh



        /// <summary>
        /// Each call reapplies all flags and texts, so a reused instance does not keep the previous
        /// call's settings. The attachment boxes are the exception: they are not cleared here.
        /// </summary>
        public async Task<CRispostaParametriLancio> MostraForm(OperazioniDisponibiliEnum pOperazione, bool pAllegatoObbligatorio = false, bool pAbilitaModificaOggetto = true, bool pAbilitaModificaMessaggio = true, string pTestoOggetto = "", string pTestoMessaggio = "")
        {
            operazione = pOperazione;
            AllegatoObbligatorio = pAllegatoObbligatorio;
            AbilitaModificaOggetto = pAbilitaModificaOggetto;
            AbilitaModificaMessaggio = pAbilitaModificaMessaggio;

            txtOggetto.Text = pTestoOggetto;
            txtMessaggio.Text = pTestoMessaggio;

            // Editor commands act on the current selection, so all text is selected first and the
            // selection is cleared afterwards. This must follow the Text assignment, or the new
            // content would keep its previous formatting.
            RadDocumentEditor txtMessaggioEditor = new RadDocumentEditor(txtMessaggio.Document);
            txtMessaggio.Document.Selection.SelectAll();
            txtMessaggioEditor.ChangeFontFamily(new Telerik.WinControls.RichTextEditor.UI.FontFamily("Segoe UI"));
            txtMessaggioEditor.ChangeFontSize(10);
            txtMessaggioEditor.ChangeParagraphLineSpacing(1.0);
            txtMessaggioEditor.ChangeParagraphSpacingAfter(0);           
            txtMessaggio.Document.Selection.Clear();

            CRispostaParametriLancio risultato = new CRispostaParametriLancio();


            // This operation borrows the icon of attivazioneSoggettiFiscali and uses a fixed title
            // instead of the name returned by GetIconaNomeOperazione.
            if (operazione == OperazioniDisponibiliEnum.inviaRichiestaAttivazioneServizi)
            {
                var iconaNome = formRef.GetIconaNomeOperazione(OperazioniDisponibiliEnum.attivazioneSoggettiFiscali);
                picIconaOperazione.SvgImage = iconaNome.IconaOperazione;
                lblTitoloOperazione.Text = "Richiesta attivazione servizi";
            }
            else
            {
                var iconaNome = formRef.GetIconaNomeOperazione(operazione);

                RadSvgImage imgOperazione = iconaNome.IconaOperazione;
                string nomeOperazione = iconaNome.NomeOperazione;
                picIconaOperazione.SvgImage = imgOperazione;
                lblTitoloOperazione.Text = nomeOperazione;
            }




            //mostro nel pannello renderizzazione la form
            var disposizione = await ShowIntoPanelAsync(formRef.RenderingZone);

            // Attachments are appended in box order, skipping empty boxes. For example, filling
            // only boxes 2 and 4 yields a two-item list, so a list index does not match a box
            // number. A whitespace-only path is kept, since no Trim is applied here.
            if (disposizione == DialogResult.OK)
            {
                risultato.OggettoTicket = txtOggetto.Text;
                risultato.MessaggioTicket = txtMessaggio.Text;               

                if (!string.IsNullOrEmpty(txtAllegato1.Text))
                {
                    risultato.AllegatiTicket.Add(txtAllegato1.Text);
                }
                if (!string.IsNullOrEmpty(txtAllegato2.Text))
                {
                    risultato.AllegatiTicket.Add(txtAllegato2.Text);
                }
                if (!string.IsNullOrEmpty(txtAllegato3.Text))
                {
                    risultato.AllegatiTicket.Add(txtAllegato3.Text);
                }

                if (!string.IsNullOrEmpty(txtAllegato4.Text))
                {
                    risultato.AllegatiTicket.Add(txtAllegato4.Text);
                }
                if (!string.IsNullOrEmpty(txtAllegato5.Text))
                {
                    risultato.AllegatiTicket.Add(txtAllegato5.Text);
                }
            }
            else
            {
                // Any dialog result other than OK yields null, so callers must check for it before
                // reading fields.
                risultato = null;
            }

            return risultato;
        }


        /// <summary>
        /// Inizializza and ResettaStatoErrori clear the previous attempt's errors before the
        /// controls are registered again. Every check trims the text first, so a subject of only
        /// spaces counts as missing. The method returns true only when StatoErrore ends at OK.
        /// </summary>
        protected override bool Validazione(bool pSpostaInMultitab = true)
        {
            validatore.Inizializza();
            validatore.ResettaStatoErrori();

            validatore.AggiungiControllo(txtOggetto);
            validatore.AggiungiControllo(txtMessaggio);

            validatore.AggiungiControllo(txtAllegato1);
            validatore.AggiungiControllo(txtAllegato2);
            validatore.AggiungiControllo(txtAllegato3);
            validatore.AggiungiControllo(txtAllegato4);
            validatore.AggiungiControllo(txtAllegato5);


            if (string.IsNullOrEmpty(txtOggetto.Text.Trim()))
            {
                validatore.SetError(txtOggetto, "Indicare il campo oggetto.", EsitoOperazioneEnum.Errore);
            }

            if (string.IsNullOrEmpty(txtMessaggio.Text.Trim()))
            {
                validatore.SetError(txtMessaggio, "Indicare il campo messaggio.", EsitoOperazioneEnum.Errore);
            }

            if (AllegatoObbligatorio && string.IsNullOrEmpty(txtAllegato1.Text.Trim()))
            {
                validatore.SetError(txtAllegato1, "Indicare il campo allegato.", EsitoOperazioneEnum.Errore);
            }

            // Analizza il risultato
            if (validatore.StatoErrore == EsitoOperazioneEnum.Errore)
            {
                // Errors are shown anchored to the OK button.
                validatore.MostraErrori(cmdOK);
            }

            // Restituisce true se non ci sono errori, false altrimenti
            return validatore.StatoErrore == EsitoOperazioneEnum.OK;
        }


        #endregion

        private void CmdAnnulla_Click(object sender, EventArgs e)
        {
            // The null-conditional makes the click do nothing when no result source is pending.
            this.tcsResult?.SetResult(DialogResult.Cancel);
        }

        private void CmdOK_Click(object sender, EventArgs e)
        {
            // On a failed validation no result is set, so the panel stays open with the errors
            // shown.
            if (Validazione())
            {
                this.tcsResult?.SetResult(DialogResult.OK);
            }
        }
        #region cmd apri cartella e importa


        private async void cmdCartella_Click(object sender, EventArgs e)
        {
            // The common prefix is "cmdCartella1" without its last character, that is
            // "cmdCartella". The attachment number is the last character of the sender's name: for
            // example, cmdCartella3 parses to 3. A non-digit parses to 0, which matches no case,
            // so no box changes.
            if (sender is Control)
            {
                //estraggo il numero dell'allegato
                string nomeControlloComune = "cmdCartella1".Substring(0, "cmdCartella1".Length - 1);
                Control control = sender as Control;


                if (sender is RadButton || sender is Button)
                {
                    if (control.Name.StartsWith(nomeControlloComune))
                    {
                        int iAllegato = 0;
                        int.TryParse(control.Name.Substring(control.Name.Length - 1, 1), out iAllegato);

                        // A cancelled dialog returns null, so the box keeps its existing path.
                        var nomeFile = await ApriFileConDialogoAsync();

                          if(nomeFile != null)
                        {
                            switch (iAllegato)
                            {
                                case 1:
                                    txtAllegato1.Text = nomeFile;
                                    break;
                                case 2:
                                    txtAllegato2.Text = nomeFile;
                                    break;
                                case 3:
                                    txtAllegato3.Text = nomeFile;
                                    break;
                                case 4:
                                    txtAllegato4.Text = nomeFile;
                                    break;
                                case 5:
                                    txtAllegato5.Text = nomeFile;
                                    break;
                            }
                        }
                      
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// ShowDialog is modal and blocks, so the TaskCompletionSource is already completed when
        /// awaited and the method finishes synchronously. The result is the chosen file path, or
        /// null if the dialog is not confirmed with OK.
        /// </summary>
        public async Task<string> ApriFileConDialogoAsync()
        {
            TaskCompletionSource<string> tcsNomeFile = new TaskCompletionSource<string>();

            using OpenFileDialog openFileDialog = new OpenFileDialog();
            // A single filter matching every file; FilterIndex is 1-based, so 1 selects it.
            openFileDialog.Filter = "All Files (*.*)|*.*";
            openFileDialog.FilterIndex = 1;

            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
             
                tcsNomeFile.SetResult(openFileDialog.FileName);

            }
            else
            {
                tcsNomeFile.SetResult(null);
            }

            return await tcsNomeFile.Task;
        }

        /// <summary>
        /// Disposes the components container only on an explicit dispose, then always lets the base
        /// class release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
