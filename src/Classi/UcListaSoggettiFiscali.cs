/*
 * Wraps a UcGridSoggettiFiscali, placing it below a title panel with the operation's icon and name
 * and above a row of Procedi/Salva, Annulla and Verifica buttons. Most public properties pass
 * straight through to the grid, so they are set before MostraForm. MostraForm adapts the titles
 * and buttons to those properties, starts the display in the rendering zone, initialises the grid
 * and then waits for a button to complete tcsResult. Procedi and Verifica both confirm through
 * Conferma, which records which button was used and completes only if Validazione passes.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using GecoWebScraping.Classi;
using Telerik.WinControls.UI;
using TestScrapingLauncher.Classi.Interfacce;
using TestScrapingLauncher.Controlli;

namespace TestScrapingLauncher.Classi
{
    /// <summary>
    /// Elenco dei soggetti fiscali dei profili indicati nella zona di rendering: gestione dei soggetti e
    /// scelta di quelli su cui lanciare un'operazione. MostraForm restituisce i soggetti spuntati.
    /// </summary>
    public class UcListaSoggettiFiscali : UcBase
    {
        /// <summary>
        /// Kept for MostraForm, which looks up the icon and name of this operation.
        /// </summary>
        private OperazioniDisponibiliEnum _operazione;

        private UcGridSoggettiFiscali grid;
        private RadPanel pnlTitolo;
        private RadPictureBox picIconaOperazione;
        private RadLabel lblTitoloOperazione;
        private FlowLayoutPanel flowBottoni;
        private RadButton cmdSalva;
        private RadButton cmdAnnulla;
        private RadButton cmdVerifica;

        /// <summary>
        /// Pass-through properties: each reads and writes the grid's own property, so nothing is
        /// stored in this control.
        /// </summary>
        public List<CConfigurazioneProfiloCaronte> listaProfili { get => grid.listaProfili; set => grid.listaProfili = value; }
        public bool AttivaSelezione { get => grid.AttivaSelezione; set => grid.AttivaSelezione = value; }
        public bool MostraSoloUltimiAggiunti { get => grid.MostraSoloUltimiAggiunti; set => grid.MostraSoloUltimiAggiunti = value; }
        public List<CSoggettoFiscale> listaSoggettiUltimiAggiunti { get => grid.listaSoggettiUltimiAggiunti; set => grid.listaSoggettiUltimiAggiunti = value; }
        public bool ConsentiModificaSoggettiFiscali { get => grid.ConsentiModificaSoggettiFiscali; set => grid.ConsentiModificaSoggettiFiscali = value; }
        public bool MostraAncheRappresentanteLegale { get => grid.MostraAncheRappresentanteLegale; set => grid.MostraAncheRappresentanteLegale = value; }
        public bool DisattivaControlloServizi { get => grid.DisattivaControlloServizi; set => grid.DisattivaControlloServizi = value; }
        public bool AutoInserimentoSeVuoti { get => grid.AutoInserimentoSeVuoti; set => grid.AutoInserimentoSeVuoti = value; }
        public bool DoppioClickApreSoggetto { get => grid.DoppioClickApreSoggetto; set => grid.DoppioClickApreSoggetto = value; }
        public bool DisabilitaCondominiSenzaLicenza { get => grid.DisabilitaCondominiSenzaLicenza; set => grid.DisabilitaCondominiSenzaLicenza = value; }
        public bool AbilitaIncollaDaExcel { get => grid.AbilitaIncollaDaExcel; set => grid.AbilitaIncollaDaExcel = value; }
        public bool SceltaUnicoElemento { get => grid.SceltaUnicoElemento; set => grid.SceltaUnicoElemento = value; }
        public List<string> listaCFSoggettiDaPreSelezionare { get => grid.listaCFSoggettiDaPreSelezionare; set => grid.listaCFSoggettiDaPreSelezionare = value; }

        /// <summary>
        /// Shows the "Verifica" button, which confirms like the save button and sets Verifica.
        /// </summary>
        public bool AbilitaVerifica { get; set; }

        /// <summary>
        /// True when the choice was confirmed with "Verifica" (the operation only checks the subjects).
        /// </summary>
        public bool Verifica { get; private set; }

        public UcListaSoggettiFiscali(IFrmPrincipale pForm, OperazioniDisponibiliEnum pOperazione, object pPadre) : base(pForm, pOperazione, pPadre)
        {
            _operazione = pOperazione;
            grid = new UcGridSoggettiFiscali() { Name = "grid", Dock = DockStyle.Fill };
            // The grid receives the main form, the operation and this control as its parent.
            grid.ImpostaPadre(pForm, pOperazione, this);

            picIconaOperazione = new RadPictureBox() { Name = "picIconaOperazione", Location = new Point(8, 8), Size = new Size(32, 32) };
            lblTitoloOperazione = new RadLabel() { Name = "lblTitoloOperazione", Location = new Point(48, 12), AutoSize = true, Font = new Font(this.Font.FontFamily, 12F, FontStyle.Bold) };
            pnlTitolo = new RadPanel() { Name = "pnlTitolo", Dock = DockStyle.Top, Height = 48 };
            pnlTitolo.Controls.Add(picIconaOperazione);
            pnlTitolo.Controls.Add(lblTitoloOperazione);

            cmdSalva = new RadButton() { Name = "cmdSalva", Text = "Procedi", Width = 120 };
            cmdAnnulla = new RadButton() { Name = "cmdAnnulla", Text = "Annulla", Width = 120 };
            cmdVerifica = new RadButton() { Name = "cmdVerifica", Text = "Verifica", Width = 120 };
            flowBottoni = new FlowLayoutPanel() { Name = "flowBottoni", Dock = DockStyle.Bottom, Height = 40, FlowDirection = FlowDirection.RightToLeft };
            // With RightToLeft flow, the first button added (cmdSalva) sits at the right edge,
            // followed to its left by Annulla and then Verifica.
            flowBottoni.Controls.AddRange(new Control[] { cmdSalva, cmdAnnulla, cmdVerifica });

            // The grid is added first, so it is laid out last and fills the space between the top
            // title panel and the bottom buttons.
            this.Controls.Add(grid);
            this.Controls.Add(flowBottoni);
            this.Controls.Add(pnlTitolo);
            this.BackColor = CIstanzaScraping.colorePrincipaleInterfacciaUI;

            cmdSalva.Click += (sender, e) => Conferma(false);
            cmdVerifica.Click += (sender, e) => Conferma(true);
            // Cancel leaves Verifica as it was and makes MostraForm return an empty list.
            cmdAnnulla.Click += (sender, e) => tcsResult?.TrySetResult(DialogResult.Cancel);
        }

        /// <summary>
        /// Returns the ticked subjects on confirmation, an empty list on cancel.
        /// </summary>
        public async Task<List<CSoggettoFiscale>> MostraForm()
        {
            var (icona, nomeOperazione) = formRef.GetIconaNomeOperazione(_operazione);
            picIconaOperazione.SvgImage = icona;
            // An empty operation name falls back to the generic title.
            lblTitoloOperazione.Text = string.IsNullOrEmpty(nomeOperazione) ? "Soggetti fiscali" : nomeOperazione;
            cmdVerifica.Visible = AbilitaVerifica;
            // In the new-subjects view Procedi is hidden and Annulla becomes Chiudi, so unless
            // Verifica is enabled, closing always returns an empty list.
            if (MostraSoloUltimiAggiunti)
            {
                grid.Titolo = "Elenco dei nuovi soggetti fiscali";
                cmdSalva.Visible = false;
                cmdAnnulla.Text = "Chiudi";
            }
            else if (!AttivaSelezione)
            {
                // Without selection, the confirm button saves the list rather than proceeding.
                cmdSalva.Text = "Salva";
            }

            // La lista si carica a controllo visibile, così l'eventuale inserimento automatico si apre sopra di essa
            Task<DialogResult> mostra = ShowIntoPanelAsync(formRef.RenderingZone);
            // Waits for the grid to load while the control is already shown; a button pressed
            // meanwhile completes the display task awaited below.
            await grid.Inizializza();
            if (await mostra != DialogResult.OK) return new List<CSoggettoFiscale>();
            // The selected subjects are read after the result, so they match the ticks at the
            // moment of confirmation.
            return grid.GetSoggettiSelezionati();
        }

        private void Conferma(bool pVerifica)
        {
            // Set before validation, so after a failed validation it still reflects the last
            // button pressed; the next confirmation overwrites it.
            Verifica = pVerifica;
            if (Validazione()) tcsResult?.TrySetResult(DialogResult.OK);
        }

        /// <summary>
        /// With selection active at least one subject must be ticked, unless the list is the subjects'
        /// management (AutoInserimentoSeVuoti).
        /// </summary>
        protected override bool Validazione(bool pSpostaInMultitab = true)
        {
            // Example: with AttivaSelezione true, AutoInserimentoSeVuoti false and no ticks, the
            // message appears and the control stays open. With AttivaSelezione false, saving
            // always passes.
            if (AttivaSelezione && !AutoInserimentoSeVuoti && grid.GetSoggettiSelezionati().Count == 0)
            {
                CUtility.CaronteMessageBox("Seleziona almeno un soggetto fiscale per il quale eseguire l'operazione.", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
            return true;
        }
    }
}
