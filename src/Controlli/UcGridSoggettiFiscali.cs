/*
 * Lists the tax subjects of one or more profiles in a RadListView that is filtered as the search
 * text changes. It can show ticks, colours subjects whose profile lacks the services for the
 * current operation, and offers buttons to add, delete or paste subjects. The caller sets the
 * public options and listaProfili, calls ImpostaPadre and then Inizializza. CaricaSoggetti
 * rebuilds _listaSoggetti and the unlicensed set from the profiles, and EffettuaDataBinding
 * rebinds the view from them while keeping the ticks. Adding and deleting reload and rebind, a
 * saved edit only rebinds, and each raises SoggettiModificati. Pasted subjects live only in
 * _listaSoggetti, so the next CaricaSoggetti drops them.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using GecoWebScraping.Classi;
using Telerik.WinControls.Enumerations;
using Telerik.WinControls.UI;
using TestScrapingLauncher.Classi;
using TestScrapingLauncher.Classi.Interfacce;

namespace TestScrapingLauncher.Controlli
{
    /// <summary>
    /// Elenco dei soggetti fiscali di uno o più profili: ricerca, selezione, inserimento e modifica
    /// (tramite UcSoggettoFiscale), eliminazione, incolla da Excel. Usato da UcListaSoggettiFiscali e
    /// dalla scheda soggetti fiscali di UcProfilo.
    /// </summary>
    public class UcGridSoggettiFiscali : UserControl
    {
        /// <summary>
        /// Inizializza reads these options to set up buttons, ticks and loading, so they need to be
        /// set before it runs. The handlers read some of them again on every event.
        /// </summary>
        public List<CConfigurazioneProfiloCaronte> listaProfili { get; set; } = new List<CConfigurazioneProfiloCaronte>();
        public bool ConsentiModificaSoggettiFiscali { get; set; }
        public bool MostraAncheRappresentanteLegale { get; set; }
        public bool DisattivaControlloServizi { get; set; }
        public bool AutoInserimentoSeVuoti { get; set; }
        public bool AttivaSelezione { get; set; }
        public bool DoppioClickApreSoggetto { get; set; }
        public bool MostraSoloUltimiAggiunti { get; set; }
        public bool DisabilitaCondominiSenzaLicenza { get; set; }
        public bool AbilitaIncollaDaExcel { get; set; }
        public bool SceltaUnicoElemento { get; set; }
        /// <summary>
        /// These codes are compared exactly, case included, with cf_piva, and only in the binding
        /// done by Inizializza.
        /// </summary>
        public List<string> listaCFSoggettiDaPreSelezionare { get; set; } = new List<string>();
        /// <summary>
        /// The subjects listed with MostraSoloUltimiAggiunti: those just added to the profiles (by the licence load).
        /// </summary>
        public List<CSoggettoFiscale> listaSoggettiUltimiAggiunti { get; set; } = new List<CSoggettoFiscale>();
        public string Titolo { get; set; } = "Soggetti fiscali";

        /// <summary>
        /// Raised after a subject is added, saved from its form or deleted in the list.
        /// </summary>
        public event EventHandler SoggettiModificati;

        /// <summary>
        /// These three stay at their defaults until ImpostaPadre. VerificaServizi and the subject
        /// editor read them, so ImpostaPadre has to run before Inizializza.
        /// </summary>
        private IFrmPrincipale formRef;
        private OperazioniDisponibiliEnum _operazione;
        private object _padre;

        /// <summary>
        /// This is the list the view is bound to. CaricaSoggetti replaces it, and pasted subjects
        /// are appended to it directly.
        /// </summary>
        private List<CSoggettoFiscale> _listaSoggetti = new List<CSoggettoFiscale>();
        // Soggetti per i quali il profilo non ha i servizi necessari all'operazione
        private HashSet<CSoggettoFiscale> _soggettiSenzaLicenza = new HashSet<CSoggettoFiscale>();

        private RadPanel pnlTitolo;
        private RadLabel lblTitolo;
        private RadTextBox txtRicerca;
        private RadListView listViewSoggetti;
        private FlowLayoutPanel flowBottoni;
        private RadButton cmdSelTutti;
        private RadButton cmdNuovo;
        private RadButton cmdElimina;
        private RadButton cmdIncollaDaExcel;

        public UcGridSoggettiFiscali()
        {
            // The 64-pixel title panel holds the title on top and the search box beneath it.
            pnlTitolo = new RadPanel() { Name = "pnlTitolo", Dock = DockStyle.Top, Height = 64 };
            lblTitolo = new RadLabel() { Name = "lblTitolo", Location = new Point(8, 6), AutoSize = true, Font = new Font(this.Font.FontFamily, 11F, FontStyle.Bold) };
            txtRicerca = new RadTextBox() { Name = "txtRicerca", Location = new Point(60, 34), Width = 300 };
            pnlTitolo.Controls.Add(lblTitolo);
            pnlTitolo.Controls.Add(new RadLabel() { Text = "Cerca:", Location = new Point(8, 36), AutoSize = true });
            pnlTitolo.Controls.Add(txtRicerca);

            cmdSelTutti = new RadButton() { Name = "cmdSelTutti", Text = "Seleziona tutti", Width = 130 };
            cmdNuovo = new RadButton() { Name = "cmdNuovo", Text = "Nuovo...", Width = 130 };
            cmdElimina = new RadButton() { Name = "cmdElimina", Text = "Elimina", Width = 130 };
            cmdIncollaDaExcel = new RadButton() { Name = "cmdIncollaDaExcel", Text = "Incolla da Excel...", Width = 130 };
            flowBottoni = new FlowLayoutPanel() { Name = "flowBottoni", Dock = DockStyle.Bottom, Height = 40 };
            flowBottoni.Controls.AddRange(new Control[] { cmdSelTutti, cmdNuovo, cmdElimina, cmdIncollaDaExcel });

            listViewSoggetti = new RadListView() { Name = "listViewSoggetti", Dock = DockStyle.Fill };
            listViewSoggetti.ViewType = ListViewType.DetailsView;
            listViewSoggetti.FullRowSelect = true;
            listViewSoggetti.EnableFiltering = true;
            // The view calls FiltroRicerca for each item to decide whether that item is shown.
            listViewSoggetti.ListViewElement.DataView.Filter = FiltroRicerca;

            // The fill control is added first so it is docked last and takes only the space left
            // by the title panel and the button bar.
            this.Controls.Add(listViewSoggetti);
            this.Controls.Add(flowBottoni);
            this.Controls.Add(pnlTitolo);

            // The empty update pair refreshes the view on each keystroke so that FiltroRicerca is
            // applied to the new text.
            txtRicerca.TextChanged += (sender, e) => { listViewSoggetti.BeginUpdate(); listViewSoggetti.EndUpdate(); };
            listViewSoggetti.ColumnCreating += ListViewSoggetti_ColumnCreating;
            listViewSoggetti.ItemCheckedChanging += ListViewSoggetti_ItemCheckedChanging;
            listViewSoggetti.ItemCheckedChanged += ListViewSoggetti_ItemCheckedChanged;
            listViewSoggetti.ItemMouseDoubleClick += ListViewSoggetti_ItemMouseDoubleClick;
            cmdSelTutti.Click += CmdSelTutti_Click;
            // The handler is async so the subject editor can be awaited without blocking the UI
            // thread.
            cmdNuovo.Click += async (sender, e) => await NuovoSoggetto();
            cmdElimina.Click += CmdElimina_Click;
            cmdIncollaDaExcel.Click += CmdIncollaDaExcel_Click;
        }

        /// <summary>
        /// The main window and the operation used to open the subject editor and to check the services.
        /// </summary>
        public void ImpostaPadre(IFrmPrincipale pForm, OperazioniDisponibiliEnum pOperazione, object pPadre)
        {
            formRef = pForm;
            _operazione = pOperazione;
            _padre = pPadre;
        }

        public void NascondiTitolo()
        {
            lblTitolo.Visible = false;
        }

        /// <summary>
        /// Loads the subjects of listaProfili with the current options; with AutoInserimentoSeVuoti and
        /// no subjects it opens the insertion of a new one.
        /// </summary>
        public async Task Inizializza()
        {
            listViewSoggetti.ShowCheckBoxes = AttivaSelezione;
            listViewSoggetti.MultiSelect = !SceltaUnicoElemento;
            // "Select all" is pointless when only one tick is allowed, so it is hidden in that
            // mode.
            cmdSelTutti.Visible = AttivaSelezione && !SceltaUnicoElemento;
            // Inserimento ed eliminazione solo su un profilo alla volta
            bool modificabile = ConsentiModificaSoggettiFiscali && !MostraSoloUltimiAggiunti && listaProfili.Count == 1;
            cmdNuovo.Visible = modificabile;
            cmdElimina.Visible = modificabile;
            // Pasting does not depend on the profile count; new pasted subjects take the first
            // profile.
            cmdIncollaDaExcel.Visible = AbilitaIncollaDaExcel;

            // The subjects must be loaded before binding; the preselected codes are applied only
            // in this first binding.
            CaricaSoggetti();
            EffettuaDataBinding(listaCFSoggettiDaPreSelezionare);

            // Unlike CaricaSoggetti, this count does not filter on eliminato_logicamente, so a
            // profile whose subjects are all logically deleted does not trigger the automatic
            // insertion.
            if (AutoInserimentoSeVuoti && modificabile && listaProfili[0].GetListaSoggettiFiscali(false).Count == 0)
            {
                await NuovoSoggetto();
            }
        }

        /// <summary>
        /// The ticked subjects (nomeProfilo tells their profile).
        /// </summary>
        public List<CSoggettoFiscale> GetSoggettiSelezionati()
        {
            // Only ticked items count, not highlighted ones, and items not bound to a
            // CSoggettoFiscale are skipped.
            return listViewSoggetti.Items.Where(x => x.CheckState == ToggleState.On).Select(x => x.DataBoundItem as CSoggettoFiscale).Where(x => x != null).ToList();
        }

        private void CaricaSoggetti()
        {
            // A fresh list is created rather than cleared, so the view keeps showing the old one
            // until EffettuaDataBinding binds this one.
            _listaSoggetti = new List<CSoggettoFiscale>();
            _soggettiSenzaLicenza.Clear();
            foreach (var profilo in listaProfili)
            {
                foreach (var soggetto in profilo.GetListaSoggettiFiscali(false).Where(x => !x.eliminato_logicamente))
                {
                    // In this mode a subject is kept only if List.Contains finds it among the last
                    // added subjects.
                    if (MostraSoloUltimiAggiunti && !listaSoggettiUltimiAggiunti.Contains(soggetto)) continue;
                    // Each subject is checked against the profile it was read from.
                    VerificaServizi(profilo, soggetto);
                    _listaSoggetti.Add(soggetto);
                }
            }
        }

        private void VerificaServizi(CConfigurazioneProfiloCaronte pProfilo, CSoggettoFiscale pSoggetto)
        {
            // With the check disabled, no subject is marked, so none is coloured or blocked from
            // ticking.
            if (DisattivaControlloServizi) return;
            // A profile without a licence manager marks every one of its subjects as unlicensed.
            if (pProfilo.gestoreLicenza == null || !pProfilo.gestoreLicenza.verificaSeSoggettoFiscaleAbilitato(_operazione, pSoggetto.cf_piva).IsOk)
            {
                _soggettiSenzaLicenza.Add(pSoggetto);
            }
        }

        /// <summary>
        /// Rebinds the list keeping the ticks, and ticks also the subjects whose tax code is in pCfDaSelezionare.
        /// </summary>
        private void EffettuaDataBinding(List<string> pCfDaSelezionare)
        {
            // The ticks are read before rebinding because clearing the DataSource discards the
            // current items and their check states.
            var selezionati = GetSoggettiSelezionati();
            // Setting null first forces a full rebind even when _listaSoggetti is the same
            // instance, as after a paste or an edit.
            listViewSoggetti.DataSource = null;
            listViewSoggetti.DataSource = _listaSoggetti;
            foreach (ListViewDataItem item in listViewSoggetti.Items)
            {
                var soggetto = item.DataBoundItem as CSoggettoFiscale;
                if (soggetto == null) continue;
                if (_soggettiSenzaLicenza.Contains(soggetto))
                {
                    // Setting one colour makes BackColor a solid fill for unlicensed subjects.
                    item.NumberOfColors = 1;
                    item.BackColor = CIstanzaScraping.coloreNonLicenziati;
                }
                // Ticks are restored or added only when selection is active. Previous ticks match
                // by subject, while codes match cf_piva exactly.
                if (AttivaSelezione && (selezionati.Contains(soggetto) || pCfDaSelezionare.Contains(soggetto.cf_piva)))
                {
                    item.CheckState = ToggleState.On;
                }
            }
            // The count covers the whole list, not just the items that pass the search filter.
            lblTitolo.Text = $"{Titolo} ({_listaSoggetti.Count})";
        }

        private bool FiltroRicerca(ListViewDataItem pItem)
        {
            var soggetto = pItem.DataBoundItem as CSoggettoFiscale;
            string testo = txtRicerca.Text.Trim().ToLower();
            // A blank search shows every item, and an item without a subject is always shown.
            if (soggetto == null || testo == "") return true;
            // The search is a case-insensitive substring match on the name or the code; "ros"
            // matches "Condominio Rossi".
            return (soggetto.nome ?? "").ToLower().Contains(testo) || (soggetto.cf_piva ?? "").ToLower().Contains(testo);
        }

        private void ListViewSoggetti_ColumnCreating(object sender, ListViewColumnCreatingEventArgs e)
        {
            // Columns are created from the bound type's properties. Only these five can show, and
            // any other property is hidden.
            switch (e.Column.FieldName)
            {
                case "nome":
                    e.Column.HeaderText = "Nome";
                    e.Column.Width = 300;
                    break;
                case "cf_piva":
                    e.Column.HeaderText = "Codice fiscale / Partita iva";
                    e.Column.Width = 150;
                    break;
                case "codice_fiscale_rappresentante":
                    e.Column.HeaderText = "C.F. rappresentante legale";
                    e.Column.Width = 150;
                    e.Column.Visible = MostraAncheRappresentanteLegale;
                    break;
                case "comune":
                    e.Column.HeaderText = "Comune";
                    e.Column.Width = 150;
                    break;
                case "nomeProfilo":
                    e.Column.HeaderText = "Profilo utente";
                    e.Column.Width = 150;
                    // The profile column is shown only when subjects from several profiles are
                    // mixed.
                    e.Column.Visible = listaProfili.Count > 1;
                    break;
                default:
                    e.Column.Visible = false;
                    break;
            }
        }

        private void ListViewSoggetti_ItemCheckedChanging(object sender, ListViewItemCancelEventArgs e)
        {
            var soggetto = e.Item.DataBoundItem as CSoggettoFiscale;
            // Only ticking is blocked, and only for unlicensed subjects when
            // DisabilitaCondominiSenzaLicenza is set; unticking is always allowed.
            e.Cancel = DisabilitaCondominiSenzaLicenza && e.Item.CheckState != ToggleState.On && soggetto != null && _soggettiSenzaLicenza.Contains(soggetto);
        }

        private void ListViewSoggetti_ItemCheckedChanged(object sender, ListViewItemEventArgs e)
        {
            // In single-choice mode a new tick clears every other item, and unticking leaves
            // nothing ticked.
            if (!SceltaUnicoElemento || e.Item.CheckState != ToggleState.On) return;
            foreach (ListViewDataItem item in listViewSoggetti.Items)
            {
                if (item != e.Item) item.CheckState = ToggleState.Off;
            }
        }

        private async void ListViewSoggetti_ItemMouseDoubleClick(object sender, ListViewItemEventArgs e)
        {
            var soggetto = e.Item.DataBoundItem as CSoggettoFiscale;
            if (soggetto == null) return;
            if (!DoppioClickApreSoggetto)
            {
                // When double-click does not open the editor, it toggles the tick instead, if
                // selection is active.
                if (AttivaSelezione) e.Item.CheckState = e.Item.CheckState == ToggleState.On ? ToggleState.Off : ToggleState.On;
                return;
            }
            // The profile is looked up by name among listaProfili; if no name matches, null is
            // passed to the editor.
            var profilo = listaProfili.FirstOrDefault(x => x.nome == soggetto.nomeProfilo);
            bool salvato = await new UcSoggettoFiscale(formRef, _operazione, _padre).MostraForm(soggetto, profilo, false, ConsentiModificaSoggettiFiscali);
            // This rebinds without reloading from the profiles; EffettuaDataBinding keeps the
            // current ticks.
            EffettuaDataBinding(new List<string>());
            if (salvato) SoggettiModificati?.Invoke(this, EventArgs.Empty);
        }

        private void CmdSelTutti_Click(object sender, EventArgs e)
        {
            // Un click seleziona tutti, il successivo deseleziona tutti
            if (cmdSelTutti.Tag == null) cmdSelTutti.Tag = false;
            // Tag is null at first, so the first click ticks all and the next unticks all. It
            // tracks only this button's clicks, not ticks made by hand.
            cmdSelTutti.Tag = !(bool)cmdSelTutti.Tag;
            if ((bool)cmdSelTutti.Tag) listViewSoggetti.CheckAllItems();
            else listViewSoggetti.UncheckAllItems();
        }

        private async Task NuovoSoggetto()
        {
            // New subjects always go to the first profile; Inizializza shows this button only when
            // there is exactly one profile.
            var profilo = listaProfili[0];
            var nuovo = new CSoggettoFiscale() { attivo = true, nomeProfilo = profilo.nome };
            // The access type is set from the profile before the editor opens.
            nuovo.setTipoAccessoDaTipoProfilo(profilo);
            if (await new UcSoggettoFiscale(formRef, _operazione, _padre).MostraForm(nuovo, profilo, true, true))
            {
                // Mai inviato al crm: sarà inviato al prossimo invio
                nuovo.dataora_ultima_modifica = DateTime.Now;
                nuovo.dataora_ultimo_invio_crm = null;
                // The subject joins the profile only after the editor returns true; a cancelled
                // editor leaves the profile unchanged.
                profilo.listaCondominiAmministrati.Add(nuovo);
                CaricaSoggetti();
                EffettuaDataBinding(new List<string>());
                SoggettiModificati?.Invoke(this, EventArgs.Empty);
            }
        }

        private void CmdElimina_Click(object sender, EventArgs e)
        {
            // This acts on the highlighted item, not on the ticked ones, and deletes one subject
            // at a time.
            var soggetto = listViewSoggetti.SelectedItem?.DataBoundItem as CSoggettoFiscale;
            if (soggetto == null) return;
            if (!CUtility.CaronteMessageBox($"Eliminare il soggetto fiscale '{soggetto.nome}' ({soggetto.cf_piva})?", "Elimina soggetto fiscale", MessageBoxButtons.YesNo, MessageBoxIcon.Question)) return;
            // Eliminazione logica, così al prossimo invio il crm lo disattiva
            soggetto.eliminato_logicamente = true;
            soggetto.dataora_ultima_modifica = DateTime.Now;
            // The subject stays in its profile, but CaricaSoggetti skips logically deleted
            // subjects, so it disappears from the view.
            CaricaSoggetti();
            EffettuaDataBinding(new List<string>());
            SoggettiModificati?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Ticks the pasted subjects; those not in the list are added to it (not to the profile) for
        /// this choice only, with the legal representative pasted beside them.
        /// </summary>
        private void CmdIncollaDaExcel_Click(object sender, EventArgs e)
        {
            var risposta = new FrmIncollaDaExcel().MostraForm(_operazione);
            // A null answer means nothing was pasted, and the list is left as it is.
            if (risposta == null) return;
            var cfDaSelezionare = new List<string>();
            foreach (var richiesta in risposta.listaRichiesteDelega)
            {
                // Pasted codes are matched against the loaded and earlier pasted subjects,
                // ignoring case.
                var soggetto = _listaSoggetti.FirstOrDefault(x => string.Equals(x.cf_piva, richiesta.CodiceFiscaleCondominio, StringComparison.OrdinalIgnoreCase));
                if (soggetto == null)
                {
                    var profilo = listaProfili[0];
                    // No name is pasted, so the code also serves as the name. The subject is not
                    // added to the profile.
                    soggetto = new CSoggettoFiscale() { nome = richiesta.CodiceFiscaleCondominio, cf_piva = richiesta.CodiceFiscaleCondominio, codice_fiscale_rappresentante = richiesta.CodiceFiscaleAmministratore, attivo = true, nomeProfilo = profilo.nome };
                    // The new subject is checked against the first profile, so it can show as
                    // unlicensed.
                    VerificaServizi(profilo, soggetto);
                    _listaSoggetti.Add(soggetto);
                }
                // The list's own code is used rather than the pasted one, so the exact match in
                // EffettuaDataBinding still finds it: a pasted "abc123" for a stored "ABC123"
                // ticks "ABC123".
                cfDaSelezionare.Add(soggetto.cf_piva);
            }
            // Existing ticks are kept and the pasted subjects are added to them.
            // SoggettiModificati is not raised because no profile changed.
            EffettuaDataBinding(cfDaSelezionare);
        }
    }
}
