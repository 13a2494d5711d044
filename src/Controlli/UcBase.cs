using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using GecoWebScraping.Classi;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using TestScrapingLauncher.Classi;
using TestScrapingLauncher.Classi.Interfacce;

namespace TestScrapingLauncher.Controlli
{
    /// <summary>
    /// Base di tutti gli Uc* mostrati nella zona di rendering della finestra principale.
    /// ShowIntoPanelAsync mostra il controllo tramite il CGestoreUserControl della finestra e attende
    /// il risultato completato dal controllo tramite tcsResult; alla fine torna al controllo precedente.
    /// </summary>
    public partial class UcBase : UserControl
    {
        protected IFrmPrincipale formRef { get; set; }

        /// <summary>
        /// Recreated at every ShowIntoPanelAsync; null before the control is shown.
        /// </summary>
        protected TaskCompletionSource<DialogResult> tcsResult { get; set; }

        /// <summary>
        /// A modal control disables the main window's commands while it is shown.
        /// </summary>
        public bool Modale { get; set; } = true;

        // Chiude il controllo (anche quelli che non completano mai il risultato da soli, es. UcProfilo)
        protected RadButton cmdChiudi;
        private RadButton cmdHelp;

        public UcBase()
        {
            cmdChiudi = new RadButton() { Name = "cmdChiudi", Text = "X", Size = new Size(30, 30), Anchor = AnchorStyles.Top | AnchorStyles.Right };
            cmdHelp = new RadButton() { Name = "cmdHelp", Text = "?", Size = new Size(30, 30), Anchor = AnchorStyles.Top | AnchorStyles.Right, Visible = false };
            cmdChiudi.Click += CmdChiudi_Click;
            cmdHelp.Click += (sender, e) => HelpClick();
            this.Controls.Add(cmdChiudi);
            this.Controls.Add(cmdHelp);
        }

        public UcBase(IFrmPrincipale pForm, OperazioniDisponibiliEnum pOperazione, object pPadre) : this()
        {
            formRef = pForm;
        }

        /// <summary>
        /// Shows the control in the rendering zone (the main window's, through its CGestoreUserControl)
        /// and returns the result set through tcsResult, once the previous control is shown again.
        /// </summary>
        protected async Task<DialogResult> ShowIntoPanelAsync(RadPanel pRenderingZone)
        {
            tcsResult = new TaskCompletionSource<DialogResult>(TaskCreationOptions.RunContinuationsAsynchronously);
            BeforeShown();

            // Il bottone di aiuto serve solo ai controlli che gestiscono HelpClick
            cmdHelp.Visible = GetType().GetMethod(nameof(HelpClick), BindingFlags.Instance | BindingFlags.NonPublic).DeclaringType != typeof(UcBase);
            cmdChiudi.Location = new Point(this.ClientSize.Width - cmdChiudi.Width - 4, 4);
            cmdHelp.Location = new Point(cmdChiudi.Left - cmdHelp.Width - 4, 4);
            cmdChiudi.BringToFront();
            cmdHelp.BringToFront();
            ApplicaTemaGrafico();

            formRef.GestoreUserControl.ShowUserControl(this);
            AfterShown();

            DialogResult risultato = await tcsResult.Task;
            formRef.GestoreUserControl.GoBackToPreviousUserControl();
            return risultato;
        }

        private void CmdChiudi_Click(object sender, EventArgs e)
        {
            if (!Closing()) return;
            tcsResult?.TrySetResult(DialogResult.Cancel);
        }

        protected Control GetHelpButton()
        {
            return cmdHelp;
        }

        /// <summary>
        /// Fills the combo with the Italian municipalities (value: cadastral code) and, when the user
        /// picks one, passes its province, an empty postal code and its name to pOnComuneSelezionato.
        /// </summary>
        protected void ConfiguraComboComuni(ComboBox pCombo, Action<string, string, string> pOnComuneSelezionato)
        {
            if (pCombo.DataSource == null)
            {
                pCombo.DisplayMember = nameof(CComune_Italia.nome);
                pCombo.ValueMember = nameof(CComune_Italia.codiceCatastale);
                // Ogni combo ha la sua lista, altrimenti due combo dello stesso form condividono la selezione
                pCombo.DataSource = CIstanzaScraping.ComuniItalia.ToList();
                pCombo.SelectedIndex = -1;
            }
            if (pCombo.DrawMode != DrawMode.Normal)
            {
                pCombo.DrawItem += (sender, e) =>
                {
                    e.DrawBackground();
                    if (e.Index >= 0) TextRenderer.DrawText(e.Graphics, pCombo.GetItemText(pCombo.Items[e.Index]), e.Font, e.Bounds, e.ForeColor, TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
                    e.DrawFocusRectangle();
                };
            }
            pCombo.SelectionChangeCommitted += (sender, e) =>
            {
                // Un comune può avere più cap: quello del comune precedente non vale più e va reinserito
                if (pCombo.SelectedItem is CComune_Italia comune) pOnComuneSelezionato(comune.provincia, "", comune.nome);
            };
        }

        /// <summary>
        /// Reports the progress of an operation started from the control in the main window's log.
        /// </summary>
        protected void ComunicaAvanzamentoOperazione(string pMessaggio, EsitoOperazioneEnum pEsito)
        {
            Color colore = Color.Green;
            if (pEsito == EsitoOperazioneEnum.errore) colore = Color.Red;
            else if (pEsito == EsitoOperazioneEnum.avviso) colore = Color.Purple;
            formRef.Logga(pMessaggio, colore);
        }

        /// <summary>
        /// Gives a button added at run time the look of the main window's operation buttons.
        /// </summary>
        protected void PersonalizzaStileBottone(RadButton pBottone)
        {
            RoundRectShape forma = new RoundRectShape();
            forma.BottomLeftRounded = true;
            forma.BottomRightRounded = true;
            forma.TopLeftRounded = true;
            forma.TopRightRounded = true;
            forma.Radius = 10;
            pBottone.ButtonElement.Shape = forma;
            pBottone.Cursor = Cursors.Hand;
        }

        protected virtual void ApplicaTemaGrafico()
        {
            if (AppCaronte.Session.tema == null) return;
            AppCaronte.Session.tema.ConfigurazioneGrafica(this);
            AppCaronte.Session.CambiaTemaSuUcBase(this);
        }

        /// <summary>
        /// Runs before the control is added to the rendering zone.
        /// </summary>
        protected virtual void BeforeShown()
        {
        }

        /// <summary>
        /// Runs once the control is visible in the rendering zone.
        /// </summary>
        protected virtual void AfterShown()
        {
        }

        /// <summary>
        /// Called by the close button; returning false keeps the control open.
        /// </summary>
        protected virtual bool Closing()
        {
            return true;
        }

        protected virtual bool Validazione(bool pSpostaInMultitab = true)
        {
            return true;
        }

        protected virtual void HelpClick()
        {
        }
    }
}
