using GecoWebScraping.Classi;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using TestScrapingLauncher.Classi;
using TestScrapingLauncher.Classi.Interfacce;
using TestScrapingLauncher.Controlli;
using static Telerik.WinControls.UI.ToolStripStatusElement;

namespace TestScrapingLauncher
{
    public partial class UcSceltaElementi<T> : UcBase
    where T : class, ISelezionabileInElenco
    {
        /// <summary>
        /// Backing list bound to the list view; replaced on every MostraForm call and re-bound by
        /// EffettuaDataBinding.
        /// </summary>
        private List<T> items;

        public string Titolo
        {
            get { return _titolo; }
            set
            {
                _titolo = value;
                this.Text = _titolo;
                lblTitolo.Text = _titolo;
                AggiornaTitolo();

            }

        }

        /// <summary>
        /// Appends the row count to the title only when the list has rows, e.g. "Scegli" with 3
        /// rows becomes "Scegli (3)"; with no rows the plain title set by the setter stays.
        /// </summary>
        private void AggiornaTitolo()
        {


                int conta = listViewElementi.Items.Count;
                if (conta > 0 )
                {
                    this.Text = Titolo + $" ({conta})";
                    lblTitolo.Text = this.Text;
                }


        }

        public string SottoTitolo
        {
            get { return _sottoTitolo; }
            set
            {
                _sottoTitolo = value;
                // This also overwrites the caption set by Titolo, so setting SottoTitolo after
                // Titolo leaves the control's Text equal to the subtitle.
                this.Text = _sottoTitolo;
                lblSottoTitolo.Text = _sottoTitolo;
            }

        }

        public bool AbilitaSelezioneMultipla { get; set; }
        public bool AttivaSelezione { get; set; } = true;
        private string _titolo = "Scegli";
        private string _sottoTitolo = "Seleziona elementi";

        /// <summary>
        /// Kept in step with the check boxes by ItemCheckedChanged and SelezionaDeselezionaTutti
        /// (without check boxes, the highlighted row on OK); emptied when the dialog is not confirmed.
        /// </summary>
        public List<T> SelectedItems { get; private set; }

        public UcSceltaElementi(Classi.Interfacce.IFrmPrincipale pForm, OperazioniDisponibiliEnum pOperazione, object pPadre) : base(pForm, pOperazione, pPadre)
        {
            Inizializzazioni();
        }

        public UcSceltaElementi()
        {
            Inizializzazioni();
        }

        private void Inizializzazioni()
        {
            InitializeComponent();

            SelectedItems = new List<T>();

            // Event handlers
            this.Load += UcSceltaElementi_Load;
            listViewElementi.ItemCheckedChanged += ListViewElementi_ItemCheckedChanged;
            cmdSelTutti.Click += CmdSelTutti_Click;
            cmdSalva.Click += cmdSalva_Click;
            cmdAnnulla.Click += cmdAnnulla_Click;


        }

        /// <summary>
        /// In single-selection mode, checking one row unchecks every other row; each of those
        /// unchecks re-enters this handler and removes its object from SelectedItems.
        /// </summary>
        private void ListViewElementi_ItemCheckedChanged(object sender, Telerik.WinControls.UI.ListViewItemEventArgs e)
        {
            // Ottiene l'oggetto T dall'elemento cliccato nella lista
            T itemObj = e.Item.DataBoundItem as T;

            if (e.Item.CheckState == Telerik.WinControls.Enumerations.ToggleState.On)
            {
                // Se la selezione multipla è disabilitata, deseleziona tutti gli altri item
                if (!AbilitaSelezioneMultipla)
                {
                    foreach (var otherItem in listViewElementi.Items)
                    {
                        if (otherItem != e.Item)
                        {
                            otherItem.CheckState = Telerik.WinControls.Enumerations.ToggleState.Off;
                        }
                    }
                }

                // Aggiunge l'elemento all'elenco degli elementi selezionati
                SelectedItems.Add(itemObj);
            }
            else
            {
                // Se l'elemento viene deselezionato, rimuove dall'elenco
                SelectedItems.Remove(itemObj);
            }
        }

        /// <summary>
        /// The button's Tag stores the last toggle state: null counts as false, so the first click
        /// selects all and the next one deselects all.
        /// </summary>
        private void CmdSelTutti_Click(object sender, EventArgs e)
        {
            // Commuta lo stato di selezione di tutti gli elementi
            if (cmdSelTutti.Tag == null)
            {
                cmdSelTutti.Tag = false;
            }

            // inverto il valore
            cmdSelTutti.Tag = !(Boolean)cmdSelTutti.Tag;

            SelezionaDeselezionaTutti((Boolean)cmdSelTutti.Tag );
        }

        /// <summary>
        /// The list is cleared first and refilled only on select, so it never keeps duplicates from
        /// earlier checks; an item the check event already added is not added again, and rows whose
        /// bound object is not a T are skipped.
        /// </summary>
        public void SelezionaDeselezionaTutti(Boolean pSeleziona)
        {
            // Effettua la selezione o deselezione di tutti gli elementi
            SelectedItems.Clear();  // Pulisce la lista degli elementi selezionati

            if (pSeleziona)
            {
                listViewElementi.CheckAllItems();
            }
            else
            {
                listViewElementi.UncheckAllItems();
            }

            foreach (Telerik.WinControls.UI.ListViewDataItem item in listViewElementi.Items)
            {
                T itemObj = item.DataBoundItem as T;

                if (itemObj != null)
                {
                    item.CheckState = pSeleziona ? Telerik.WinControls.Enumerations.ToggleState.On : Telerik.WinControls.Enumerations.ToggleState.Off;

                    if ( pSeleziona && !SelectedItems.Contains(itemObj))
                        SelectedItems.Add(itemObj);
                }
            }
        }

        private void UcSceltaElementi_Load(object sender, EventArgs e)
        {


        }

        /// <summary>
        /// Must run before EffettuaDataBinding so the ColumnCreating handler is attached when
        /// columns are generated; each call adds the handler again.
        /// </summary>
        public void ConfiguraListView()
        {
            // Configura la tabella 
            listViewElementi.ViewType = Telerik.WinControls.UI.ListViewType.DetailsView;
            listViewElementi.FullRowSelect = true;
            listViewElementi.ShowCheckBoxes = false;
            // Without check boxes the "show all" box is disabled too.
            if ( AttivaSelezione ) listViewElementi.ShowCheckBoxes = true; else chkMostraTutti.Enabled = false;

            listViewElementi.MultiSelect = false;
            if (AbilitaSelezioneMultipla) listViewElementi.MultiSelect = true;
            // select all only with multiple selection
            cmdSelTutti.Enabled = AbilitaSelezioneMultipla;

            // abilito l'ordinamento delle colonne cliccandoci sopra
            listViewElementi.EnableColumnSort = true;
            listViewElementi.EnableSorting = true;

            // abilito la ricerca nel datasource
            listViewElementi.EnableFiltering = true;
            // The filter matches the search text anywhere in the item's string value, ignoring
            // case.
            listViewElementi.ListViewElement.DataView.Filter = funzioneFiltroListView;

            // configuro le colonne per evitare che siano generate in automatico
            listViewElementi.Columns.Clear();
            listViewElementi.ColumnCreating += listViewElementi_ColumnCreating;
        }

        /// <summary>
        /// Only Codice and Descrizione are shown; every other property of T gets a hidden column.
        /// </summary>
        private void listViewElementi_ColumnCreating(object sender, Telerik.WinControls.UI.ListViewColumnCreatingEventArgs e)
        {
            if (e.Column.FieldName == "Codice")
            {
                e.Column.HeaderText = "Codice";
                e.Column.Width = 150;
            }
            else if (e.Column.FieldName == "Descrizione")
            {
                e.Column.HeaderText = "Descrizione";
                e.Column.Width = 400;
            }
            else
            {
                e.Column.Visible = false;
            }
        }

        private void cmdSalva_Click(object sender, EventArgs e)
        { 
        
            // Without check boxes the highlighted row is the choice.
            if (!AttivaSelezione && listViewElementi.SelectedItem?.DataBoundItem is T scelto) SelectedItems = new List<T> { scelto };
            // The wait in MostraForm completes only when validation passes, so the dialog stays
            // open while nothing is selected.
            if (Validazione() == true)
            {

               // Notifica il processo
                tcsResult?.SetResult(DialogResult.OK);
            }
        }

        private void cmdAnnulla_Click(object sender, EventArgs e)
        {
            // Notifica il processo
            tcsResult?.SetResult(DialogResult.Cancel);
        }

        protected override Boolean Validazione(Boolean pSpostaInMultitab = true)
        {
            // Effettua la validazione dei campi
            // Verifica se sono stati selezionati elementi
            if (SelectedItems.Count == 0)
            {
                CUtility.CaronteMessageBox("Seleziona almeno un elemento.");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns the checked items on OK and an empty list on cancel, never null.
        /// </summary>
        public async Task<List<T>> MostraForm(                     
                     Form pParent,
                     List<T> pElementi,
                     string pTitolo = "Scegli",
                     Boolean pSelezioneMultipla = false,
                     Boolean pAbilitaCheckBox = true,
                     string pSottoTitolo = "Scegli elementi",
                     Image? pIcona = null)
        {

            items = pElementi;
            SottoTitolo = pSottoTitolo;
            AbilitaSelezioneMultipla = pSelezioneMultipla;
            AttivaSelezione = pAbilitaCheckBox;
            pIcona = pIcona ?? Properties.Resources.icons8_question_64;
            // The icon is scaled to 24x24; a null icon falls back to the question-mark resource.
            // The previous scaled copy is released.
            var iconaPrecedente = picIconaOperazione.Image;
            picIconaOperazione.Image = new Bitmap(pIcona, new Size(24, 24));
            iconaPrecedente?.Dispose();


            ConfiguraListView();
            EffettuaDataBinding();
            // the title counts the rows just bound
            Titolo = pTitolo;

            if (await this.ShowIntoPanelAsync(formRef.RenderingZone) != DialogResult.OK)
                SelectedItems.Clear();
          
            return SelectedItems;
        }

        private void EffettuaDataBinding()
        {

            listViewElementi.DataSource = null;
            listViewElementi.DataSource = items;

        }

        private bool funzioneFiltroListView(Telerik.WinControls.UI.ListViewDataItem item)
        {
            // Verifica se la stringa cercata è contenuta nella rappresentazione stringa dell'oggetto
            if (item.Value.ToString().ToLower().Contains(txtRicerca.Text.ToLower()))
            {
                return true;
            }
            return false;
        }

    }
}
