/*
 * Shows a launch step for an operation inside the main form's rendering zone and waits for the
 * user to confirm or cancel. MostraForm puts the operation's icon and name in the header, then
 * awaits ShowIntoPanelAsync. The OK and Annulla buttons report their result through tcsResult. OK
 * reports only after Validazione passes. Callers receive a new CRispostaParametriLancio on OK and
 * null otherwise.
 */
using GecoWebScraping.Classi;
using System;
using System.Threading.Tasks;
using System.Windows.Forms;
using Telerik.WinControls;
using TestScrapingLauncher.Classi;
using TestScrapingLauncher.Classi.Interfacce;
using TestScrapingLauncher.Controlli;
using TestScrapingLauncher.Forms.Controlli;

namespace TestScrapingLauncher
{
    public partial class UcSceltaSottoOperazione : UcBase
    {
        private CValidatoreControlli validatore;

        private OperazioniDisponibiliEnum operazione { set; get; }
        /// <summary>
        /// The flow panel lays controls out top-down without wrapping and scrolls, so each added
        /// control stacks below the previous one.
        /// </summary>
        public void AggiungiControlloAFlow(Control pControllo)
        {
            flowLayoutPanel.Controls.Add(pControllo);
    
        }

        private void Inizializzazioni()
        {
            // This runs first because the lines after it use the designer-created buttons.
            InitializeComponent();

            cmdOK.DialogResult = DialogResult.OK;

            this.cmdOK.Click += CmdOK_Click;
            this.cmdAnnulla.Click += CmdAnnulla_Click;
            this.BackColor = CIstanzaScraping.colorePrincipaleInterfacciaUI;

            validatore = new CValidatoreControlli(this);

            TabOrderManager tabOrderManager = new TabOrderManager(this);
            tabOrderManager.SetTabOrder(TabOrderManager.TabScheme.AcrossFirst);
        }

        public UcSceltaSottoOperazione(Classi.Interfacce.IFrmPrincipale pForm, OperazioniDisponibiliEnum pOperazione, object pPadre) : base(pForm,pOperazione,pPadre)
        {
            Inizializzazioni();
        }

        public UcSceltaSottoOperazione()
        {
            Inizializzazioni();
        }

        public async Task<CRispostaParametriLancio> MostraForm(OperazioniDisponibiliEnum pOperazione)
        {
            operazione = pOperazione;
            CRispostaParametriLancio risultato = new CRispostaParametriLancio();

            var (iconaOperazione, nomeOperazione) = formRef.GetIconaNomeOperazione(operazione);
            picIconaOperazione.SvgImage = iconaOperazione;
            lblTitoloOperazione.Text = nomeOperazione;



            // Any result other than OK, such as Cancel, yields null, so callers can tell a
            // cancellation from a confirmation.
            if (await this.ShowIntoPanelAsync(formRef.RenderingZone) != DialogResult.OK)
            { 
                risultato = null;
            }

            return risultato;
        }



        private void CmdAnnulla_Click(object sender, EventArgs e)
        {
            // Notifica il processo
            tcsResult?.SetResult(DialogResult.Cancel);

        }

        private void CmdOK_Click(object sender, EventArgs e)
        {
            // If validation fails, no result is set and the panel stays open.
            if (Validazione() == true)
            {
                // Notifica il processo
                tcsResult?.SetResult(DialogResult.OK);

            }
        }
    }



}
