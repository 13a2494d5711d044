/*
 * Builds its layout in code: a bold title, a checkbox list bound to the caller's
 * COpzioniOperazione list, a label of required services, and Procedi/Annulla buttons. MostraForm
 * binds the options, ticks one preselected operation, shows the control in the rendering zone and
 * awaits the result that the buttons set through tcsResult. Each tick change recomputes the
 * required services from CGestoreLicenze for the stored profile. Procedi copies the ticks into
 * each option's selezionata flag, and MostraForm reads that flag after OK, so the caller's option
 * objects are changed in place.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using GecoWebScraping.Classi;
using Telerik.WinControls.Enumerations;
using Telerik.WinControls.UI;
using TestScrapingLauncher.Classi.Interfacce;
using TestScrapingLauncher.Controlli;

namespace TestScrapingLauncher.Classi
{
    /// <summary>
    /// Prima parte dell'acquisto: l'utente sceglie le operazioni non ancora concesse al profilo e vede i
    /// servizi necessari per attivarle.
    /// </summary>
    public class UcAcquistaOperazioni : UcBase
    {
        /// <summary>
        /// Set in MostraForm before binding and pre-ticking; AggiornaServiziNecessari passes it to
        /// CGestoreLicenze.
        /// </summary>
        private CConfigurazioneProfiloCaronte _profilo;
        /// <summary>
        /// This is the caller's own list; CmdProcedi_Click writes selezionata on its items.
        /// </summary>
        private List<COpzioniOperazione> _opzioni;

        private RadLabel lblTitolo;
        private RadListView listViewOperazioni;
        private RadLabel lblServiziNecessari;
        private FlowLayoutPanel flowBottoni;
        private RadButton cmdProcedi;
        private RadButton cmdAnnulla;

        public UcAcquistaOperazioni(IFrmPrincipale pForm, OperazioniDisponibiliEnum pOperazione, object pPadre) : base(pForm, pOperazione, pPadre)
        {
            lblTitolo = new RadLabel() { Name = "lblTitolo", Dock = DockStyle.Top, Height = 48, Font = new Font(this.Font.FontFamily, 12F, FontStyle.Bold) };
            listViewOperazioni = new RadListView() { Name = "listViewOperazioni", Dock = DockStyle.Fill, ViewType = ListViewType.DetailsView, ShowCheckBoxes = true, FullRowSelect = true };
            lblServiziNecessari = new RadLabel() { Name = "lblServiziNecessari", Dock = DockStyle.Bottom, Height = 48 };
            cmdProcedi = new RadButton() { Name = "cmdProcedi", Text = "Procedi", Width = 120 };
            cmdAnnulla = new RadButton() { Name = "cmdAnnulla", Text = "Annulla", Width = 120 };
            flowBottoni = new FlowLayoutPanel() { Name = "flowBottoni", Dock = DockStyle.Bottom, Height = 40, FlowDirection = FlowDirection.RightToLeft };
            flowBottoni.Controls.AddRange(new Control[] { cmdProcedi, cmdAnnulla });
            // The Fill list is added first, so it is laid out last and takes the space left by the
            // title at the top and the label and buttons at the bottom.
            this.Controls.Add(listViewOperazioni);
            this.Controls.Add(lblServiziNecessari);
            this.Controls.Add(flowBottoni);
            this.Controls.Add(lblTitolo);
            this.BackColor = CIstanzaScraping.colorePrincipaleInterfacciaUI;

            listViewOperazioni.ColumnCreating += ListViewOperazioni_ColumnCreating;
            // Each tick change refreshes the required-services label.
            listViewOperazioni.ItemCheckedChanged += (sender, e) => AggiornaServiziNecessari();
            cmdProcedi.Click += CmdProcedi_Click;
            // TrySetResult leaves an already-set result unchanged, so a second click has no
            // effect.
            cmdAnnulla.Click += (sender, e) => tcsResult?.TrySetResult(DialogResult.Cancel);
        }

        /// <summary>
        /// Offers pOpzioni (pOperazioneDaPreselezionare already ticked) and returns the operations
        /// ticked, or an empty list on cancel.
        /// </summary>
        public async Task<List<OperazioniDisponibiliEnum>> MostraForm(CConfigurazioneProfiloCaronte pProfilo, List<COpzioniOperazione> pOpzioni, OperazioniDisponibiliEnum pOperazioneDaPreselezionare)
        {
            _profilo = pProfilo;
            _opzioni = pOpzioni;
            lblTitolo.Text = $"Scegli le operazioni da attivare per il profilo '{pProfilo.nome}'";
            listViewOperazioni.DataSource = _opzioni;
            // Items exist right after binding, so the preselected operation can be ticked here; a
            // value that matches no option ticks nothing.
            foreach (ListViewDataItem item in listViewOperazioni.Items)
            {
                if ((item.DataBoundItem as COpzioniOperazione)?.operazione == pOperazioneDaPreselezionare) item.CheckState = ToggleState.On;
            }
            // Called explicitly so the label is filled before display.
            AggiornaServiziNecessari();

            // Any result other than OK, such as from Annulla, gives an empty list.
            if (await ShowIntoPanelAsync(formRef.RenderingZone) != DialogResult.OK) return new List<OperazioniDisponibiliEnum>();
            // After OK, selezionata on every option matches the ticks at the moment Procedi was
            // pressed.
            return _opzioni.Where(x => x.selezionata).Select(x => x.operazione).ToList();
        }

        private List<OperazioniDisponibiliEnum> OperazioniSpuntate()
        {
            // Casts DataBoundItem directly to COpzioniOperazione and keeps the list's item order.
            return listViewOperazioni.Items.Where(x => x.CheckState == ToggleState.On).Select(x => ((COpzioniOperazione)x.DataBoundItem).operazione).ToList();
        }

        private void AggiornaServiziNecessari()
        {
            // Distinct removes codes that several ticked operations share: two operations needing
            // the same service list it once.
            var codici = CGestoreLicenze.getServiziNecessariPerOperazione(OperazioniSpuntate(), _profilo).Distinct();
            // Each code is shown by its session description, joined with commas.
            lblServiziNecessari.Text = "Servizi necessari: " + string.Join(", ", codici.Select(x => AppCaronte.Session.getDescrizioneServizio(x)));
        }

        private void ListViewOperazioni_ColumnCreating(object sender, ListViewColumnCreatingEventArgs e)
        {
            // Only the name and help-text columns are shown; every other property of the option,
            // selezionata included, gets a hidden column.
            if (e.Column.FieldName == nameof(COpzioniOperazione.nomeOperazione))
            {
                e.Column.HeaderText = "Operazione";
                e.Column.Width = 250;
            }
            else if (e.Column.FieldName == nameof(COpzioniOperazione.testoHelp))
            {
                e.Column.HeaderText = "Descrizione";
                e.Column.Width = 600;
            }
            else
            {
                e.Column.Visible = false;
            }
        }

        private void CmdProcedi_Click(object sender, System.EventArgs e)
        {
            var spuntate = OperazioniSpuntate();
            if (spuntate.Count == 0)
            {
                // The control stays open, and the result is set only once something is ticked.
                CUtility.CaronteMessageBox("Seleziona almeno un'operazione da attivare.", "Acquista servizi", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // Every option is overwritten, so unticked ones are set to false even if the caller
            // had set them to true.
            _opzioni.ForEach(x => x.selezionata = spuntate.Contains(x.operazione));
            tcsResult?.TrySetResult(DialogResult.OK);
        }
    }
}
