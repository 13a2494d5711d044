/*
 * Collects delegation requests pasted one per line as tab-separated pairs, and returns them to the
 * caller of MostraForm. MostraForm shows the form modally. OK runs Validazione, and a failure sets
 * the result to Abort, which the FormClosing handler uses to keep the dialog open. Only after the
 * dialog closes with OK does EstraiListaRichiesteDelega parse the same lines again into
 * CRichiestaDelega objects; any other outcome returns null.
 */
using GecoWebScraping.Classi;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace TestScrapingLauncher
{
    public partial class FrmParametriRichiestaDelega : Form
    {
        private GecoWebScraping.Classi.OperazioniDisponibiliEnum operazione { get; set; }

        public FrmParametriRichiestaDelega()
        {
            InitializeComponent();
            // The button's DialogResult makes the form's result OK when it is clicked, before
            // CmdOK_Click may replace it with Abort.
            this.AcceptButton = cmdOK;
            cmdOK.DialogResult = DialogResult.OK;
            cmdOK.Click += CmdOK_Click;
            cmdAnnulla.Click += CmdAnnulla_Click;
            // The designer declares this ErrorProvider but never creates it, so it has to exist
            // here before Validazione calls SetError.
            errorProvider = new ErrorProvider();
            this.FormClosing += FrmParametriRichiestaDelega_FormClosing;
            this.BackColor = CIstanzaScraping.colorePrincipaleInterfacciaUI;
        }

        void FrmParametriRichiestaDelega_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Abort marks a failed validation, so the close is refused and the user can correct
            // the text.
            if (this.DialogResult == DialogResult.Abort)
            {
                e.Cancel = true;
                return;
            }
        }

        private void CmdAnnulla_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            Close();
        }

        private void CmdOK_Click(object sender, EventArgs e)
        {
            if (!Validazione())
            {
                this.DialogResult = DialogResult.Abort;
                return;
            }
            Close();
        }

        public List<CRichiestaDelega> EstraiListaRichiesteDelega()
        {
            List<CRichiestaDelega> lista = new List<CRichiestaDelega>();
            // This repeats Validazione's check. At the first bad line it warns and stops, keeping
            // the pairs read up to that point.
            foreach (var linea in this.txtRichiesteDelega.Lines)
            {
                var parti = linea.Split('\t');
                if (parti.Length != 2)
                {
                    MessageBox.Show("Incollare nel formato Codice Fiscale Condominio <TAB> Codice Fiscale Amministratore." + Environment.NewLine +
                   "Errore sulla riga: " + linea + Environment.NewLine +
                   "Numero colonne errato " + parti.Length + " devono essere due"
                        );
                    break;
                }
                lista.Add(new CRichiestaDelega { CodiceFiscaleCondominio = parti[0], CodiceFiscaleAmministratore = parti[1] });
            }
            // This runs after the dialog has already closed, so setting Abort here does not reopen
            // it. With an empty text box, Lines is empty, validation passes, and the caller gets
            // an empty list.
            if (lista.Count <= 0)
            {
                MessageBox.Show("Specificare almeno un soggettoFiscale / amministratore");
                this.DialogResult = DialogResult.Abort;
            }
            return lista;
        }

        public CRispostaParametriLancio MostraForm(OperazioniDisponibiliEnum pOperazione)
        {
            operazione = pOperazione;
            CRispostaParametriLancio risultato = new CRispostaParametriLancio();
            StartPosition = FormStartPosition.CenterParent;
            ShowDialog();
            // Cancel, or closing the window without OK, yields null instead of a result.
            if (this.DialogResult == DialogResult.OK)
            {
                risultato.listaRichiesteDelega = EstraiListaRichiesteDelega();
            }
            else
            {
                risultato = null;
            }

            return risultato;
        }

        private bool Validazione()
        {
            bool validato = true;
            // Clears the previous message so corrected input shows no stale error.
            this.errorProvider.SetError(txtRichiesteDelega, "");

            foreach (var linea in this.txtRichiesteDelega.Lines)
            {
                // Every line, empty ones included, must split into exactly two parts: "A\tB"
                // passes, while "A\tB\tC" gives 3 parts and an empty line gives 1, and both fail.
                var parti = linea.Split('\t');
                if (parti.Length != 2)
                {
                    this.errorProvider.SetError(txtRichiesteDelega, "Incollare nel formato Codice Fiscale Condominio <TAB> Codice Fiscale Amministratore." + Environment.NewLine +
                    "Errore sulla riga: " + linea + Environment.NewLine +
                    "Numero colonne errato " + parti.Length + " devono essere due");
                    validato = false;
                    break;
                }
            }
            return validato;
        }
    }
}
