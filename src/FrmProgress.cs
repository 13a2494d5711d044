using GecoWebScraping.Classi;
using System;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace TestScrapingLauncher
{
    public partial class FrmProgress : Form
    {
        public CLancioOperazioneBase Operazione { get; set; }



        /// <summary>
        /// The owner is used only to centre the window, and it may be null, which leaves the
        /// default location.
        /// </summary>
        public FrmProgress(Form pOwner)
        {
            InitializeComponent();
            this.FormClosing += FrmProgress_FormClosing;
            InizializzaPosizioneForm(pOwner);
        }

        void FrmProgress_FormClosing(object sender, FormClosingEventArgs e)
        {

        }

        /// <summary>
        /// Mostra il form con spinner e consente di assegnare un oggetto di tipo T che verrà passato come parametro alla funzione passata come parametro  
        /// </summary>
        /// <typeparam name="T">Il tipo di oggetto da passare come parametro alla prima Func</typeparam>
        /// <param name="pTitolo">Titolo finestra modale</param>
        /// <param name="pTestoProgress">Testo di stato elaborazione</param>
        /// <param name="pPadre">Form chiamante</param>
        public async static Task<CEsitoOperazione> MostraFormConParametroOggetto<T>(string pTitolo, string pTestoProgress, Form pPadre, T pOggetto
            , Func<T, IProgress<CProgressoElaborazione>, Task<CEsitoOperazione>> pElaborazioneAsincrona) where T : class
        {
            FrmProgress loadingForm = new FrmProgress(pPadre);
            loadingForm._progress = new Progress<CProgressoElaborazione>(x => loadingForm.NotificaProgressoElaborazione(x.PercentualeAvanzamento, x.NumeroElemento, x.TotaleElementi, x.MessaggioDaFormattare, x.MessaggioPersonalizzato));
            loadingForm.MostraNascondiSpinner(true, pTestoProgress);
            loadingForm.Show();

            // An exception from the job closes the spinner window and propagates to the caller.
            // This differs from MostraForm, which turns the exception into a result.
            CEsitoOperazione esito;
            try { esito = await pElaborazioneAsincrona(pOggetto, loadingForm._progress); }
            catch { loadingForm.Close(); throw; }

            loadingForm.Close();
            loadingForm.MostraNascondiSpinner(false, "");
            return esito;
        }

        private Label lblProgress;
        private Spinner spinner1;
        private Panel panel1;

        public event Action Cancelled;



        /// <summary>
        /// Mostra il form di attesa con Spinner e chiama la function in funzione asincrona passata come parametro
        /// </summary>
        /// <param name="pTitolo">Titolo mostrato nel form modale</param>
        /// <param name="pTestoProgress">Testo di stato dell'elaborazione</param>
        /// <param name="pPadre">Form chiamante che contiene il form di attesa</param>
        /// <param name="pElaborazioneAsincrona"> La funzione asincrona da eseguire</param>
        /// <returns>Esito dell'operazione</returns>
        public async static Task<CEsitoOperazione> MostraForm(string pTitolo, string pTestoProgress, Form pPadre
             , Func<Task<CEsitoOperazione>> pElaborazioneAsincrona)
        {
            // Any exception, including one thrown by the job, becomes a CEsitoOperazione, and the
            // spinner window is closed.
            CEsitoOperazione risultato = new CEsitoOperazione();
            FrmProgress loadingForm = null;
            try
            {
                loadingForm = new FrmProgress(pPadre);
                loadingForm.MostraNascondiSpinner(true, pTestoProgress);
                loadingForm.Show();

                risultato = await pElaborazioneAsincrona();

                loadingForm.Close();
                loadingForm.MostraNascondiSpinner(false, "");
                return risultato;
            }
            catch (Exception ex)
            {
                loadingForm?.Close();
                risultato.AssegnaEsitoDaEccezione(ex, "");
            }

            return risultato;
        }

        public void InizializzaPosizioneForm(Form pOwner)
        {
            this.BackColor = Color.White;
            this.Opacity = 1;
            this.ControlBox = false;
            this.FormBorderStyle = FormBorderStyle.None;
            this.Owner = pOwner;
            this.StartPosition = FormStartPosition.Manual;
            if (pOwner != null)
            {
                // Centres the window on the owner using the owner's outer bounds. For example, an
                // owner at (100,100) sized 800×600 and this 228×216 window gives (386,292).
                this.Location = new Point(pOwner.Location.X + (pOwner.Width - this.Width) / 2, pOwner.Location.Y + (pOwner.Height - this.Height) / 2);
            }
        }

        public IProgress<CProgressoElaborazione> _progress { get; set; }

        /// <summary>
        /// The label is centred under the spinner after its text is set, so its width must already
        /// be final. The label has a fixed size, so the text length does not change the position.
        /// </summary>
        public void MostraNascondiSpinner(bool pMostra, string pTesto = "")
        {
            spinner1.Visible = pMostra;
            if (pMostra)
            {
                lblProgress.Text = pTesto;
                lblProgress.Top = spinner1.Bottom + 5;
                lblProgress.Left = spinner1.Left + (spinner1.Width - lblProgress.Width) / 2;
                lblProgress.TextAlign = ContentAlignment.MiddleCenter;
            }
            else
            {
                lblProgress.Text = "";
            }
        }

        /// <summary>
        /// The custom message takes priority over the format string. The format string receives {0}
        /// = item number and {1} = total; the percentage value is never shown.
        /// </summary>
        public void NotificaProgressoElaborazione(int pPercentualeAvanzamento, int pElemento, int pTotaleElementi, string pMessaggioDaFormattare = "", string pMessaggioPersonalizzato = "")
        {
            if (!string.IsNullOrEmpty(pMessaggioPersonalizzato))
            {
                lblProgress.Text = pMessaggioPersonalizzato;
            }
            else if (!string.IsNullOrEmpty(pMessaggioDaFormattare))
            {
                lblProgress.Text = string.Format(pMessaggioDaFormattare, pElemento, pTotaleElementi);
            }
            else
            {
                lblProgress.Text = string.Format("Elaborati {0} di {1}", pElemento, pTotaleElementi);
            }
        }

        private void cmdInterrompi_Click(object sender, EventArgs e)
        {
            if (Cancelled != null)
                Cancelled();
        }

        public void UpdateProgress(int pAvanzamento)
        {
        }
    }
}
