using System;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using GecoWebScraping.Classi;
using Microsoft.Web.WebView2.WinForms;
using Telerik.WinControls.UI;
using TestScrapingLauncher.Classi.Interfacce;
using TestScrapingLauncher.Controlli;

namespace TestScrapingLauncher.Classi
{
    /// <summary>
    /// Mostra una pagina web (notizie, video dimostrativi) nel browser integrato, dentro la zona di rendering.
    /// Non è modale: i comandi della finestra principale restano attivi.
    /// </summary>
    public class UcNotizie : UcBase
    {
        private WebView2 browser;
        private RadPanel pnlDemo;
        private RadLabel lblTitolo;
        private RadButton cmdAttivaServizi;

        private CConfigurazioneProfiloCaronte _profilo;
        private OperazioniDisponibiliEnum _operazione;

        /// <summary>
        /// Hides the close button (the news page is the main window's home page).
        /// </summary>
        public bool NascondiChiudi { get; set; }

        public UcNotizie(IFrmPrincipale pForm, OperazioniDisponibiliEnum pOperazione, object pPadre) : base(pForm, pOperazione, pPadre)
        {
            Modale = false;
            browser = new WebView2() { Name = "browser", Dock = DockStyle.Fill };
            lblTitolo = new RadLabel() { Name = "lblTitolo", Dock = DockStyle.Fill };
            cmdAttivaServizi = new RadButton() { Name = "cmdAttivaServizi", Text = "Attiva il servizio...", Dock = DockStyle.Right, Width = 180 };
            cmdAttivaServizi.Click += CmdAttivaServizi_Click;
            // a destra resta lo spazio del bottone di chiusura
            pnlDemo = new RadPanel() { Name = "pnlDemo", Dock = DockStyle.Top, Height = 40, Padding = new Padding(4, 4, 40, 4), Visible = false };
            pnlDemo.Controls.Add(lblTitolo);
            pnlDemo.Controls.Add(cmdAttivaServizi);
            this.Controls.Add(browser);
            this.Controls.Add(pnlDemo);
            this.BackColor = CIstanzaScraping.colorePrincipaleInterfacciaUI;
        }

        /// <summary>
        /// Shows pUrl; with pVideoDemo it is the demo page of pOperazione, with a button to activate
        /// the operation's services for pProfilo. Completes when the control is closed.
        /// </summary>
        public async Task MostraForm(string pUrl, CConfigurazioneProfiloCaronte pProfilo, OperazioniDisponibiliEnum pOperazione, bool pVideoDemo)
        {
            _profilo = pProfilo;
            _operazione = pOperazione;
            pnlDemo.Visible = pVideoDemo;
            if (pVideoDemo)
            {
                var (_, nomeOperazione) = formRef.GetIconaNomeOperazione(pOperazione);
                lblTitolo.Text = "Versione dimostrativa" + (string.IsNullOrEmpty(nomeOperazione) ? "" : ": " + nomeOperazione);
            }
            cmdChiudi.Visible = !NascondiChiudi;

            Task<DialogResult> mostra = ShowIntoPanelAsync(formRef.RenderingZone);
            try
            {
                if (!string.IsNullOrEmpty(pUrl))
                {
                    await browser.EnsureCoreWebView2Async();
                    browser.CoreWebView2.Navigate(pUrl);
                }
            }
            catch (Exception ex)
            {
                formRef.Logga($"Impossibile mostrare la pagina {pUrl}: {ex.Message}", Color.Red);
            }
            await mostra;
        }

        private async void CmdAttivaServizi_Click(object sender, EventArgs e)
        {
            await CComuniStatiche.RichiediAttivazioneServiziTramiteOrdine(formRef, this, _profilo, _operazione);
        }
    }
}
