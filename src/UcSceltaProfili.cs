using GecoWebScraping.Classi;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Telerik.WinControls;
using TestScrapingLauncher.Classi;
using TestScrapingLauncher.Classi.Interfacce;
using TestScrapingLauncher.Controlli;
using static Telerik.WinControls.UI.ToolStripStatusElement;

namespace TestScrapingLauncher
{
    public partial class UcSceltaProfili : UcBase
    {
     
        /// <summary>
        /// Profiles shown in the list; MostraForm overwrites their note and abilitato fields before
        /// binding.
        /// </summary>
        private List<CConfigurazioneProfiloCaronte> listaProfili;

        // Proprietà booleana per abilitare/disabilitare la selezione degli elementi
        public bool AttivaSelezione { get; set; } = true;

        // Proprietà booleana per permettere l'esecuzione su un solo elemento
        public bool SceltaUnicoElemento { get; set; } = false;

        // Proprietà booleana per limitare l'operazione ai soli profili CAF
        public bool SoloCaf { get; set; } = false;

        // Opzione per gestire il nome che correrà al servizio
        public OperazioniDisponibiliEnum Operazione { get; set; }

        // Proprietà booleana per sapere se è stata annullata la scelta o proceduto 
        public bool SceltaAnnullataDaUtente { get; set;} = false;

        // Proprietà booleana per visualizzare il bottone acquista 
        public bool AcquistaServiziVisibile { get; set; } = true;

        /// <summary>
        /// Names are matched exactly against each profile's nome when binding.
        /// </summary>
        public List<String> listaNomiProfiliDaPreSelezionare { get; set; } = new List<string>();

        public UcSceltaProfili(List<CConfigurazioneProfiloCaronte> pListaProfili, Classi.Interfacce.IFrmPrincipale pForm, OperazioniDisponibiliEnum pOperazione, object pPadre) : base(pForm, pOperazione, pPadre)
        {
            listaProfili = pListaProfili;
          
            Inizializzazioni();
        }

        public UcSceltaProfili()
        {
            Inizializzazioni();
        }

        private void Inizializzazioni()
        {
            InitializeComponent();

            // Marks cmdProcedi as the OK button of the panel.
            cmdProcedi.DialogResult = DialogResult.OK;

            this.cmdSelTutti.Click += CmdSelTutti_Click;
            this.cmdAttivaServizi.Click += CmdAttivaServizi_Click;
            this.BackColor = CIstanzaScraping.colorePrincipaleInterfacciaUI;
            
        }

        private async void CmdAttivaServizi_Click(object sender, EventArgs e)
        {
            // La scelta del profilo per l'acquisto riscrive note e abilitato degli stessi profili: al ritorno valgono quelli di questa scelta
            var stati = listaProfili.Select(p => (profilo: p, p.abilitato, p.note)).ToList();
		    await CComuniStatiche.RichiediAttivazioneServiziTramiteOrdine(formRef,this,null,Operazione,true);
            stati.ForEach(s => (s.profilo.abilitato, s.profilo.note) = (s.abilitato, s.note));
        }

        public async Task<List<CConfigurazioneProfiloCaronte>> MostraForm(
                     OperazioniDisponibiliEnum pOperazione,
                     string pTitolo = "",
                     string pSottoTitolo = ""                   
                     )
        {

            List<CConfigurazioneProfiloCaronte> risultato = new List<CConfigurazioneProfiloCaronte>();
           
            Operazione = pOperazione;

            // Regola l'icona e il titolo
            var (iconaOperazione, nomeOperazione) = formRef.GetIconaNomeOperazione(Operazione);
            picIconaOperazione.SvgImage = iconaOperazione ?? picIconaOperazione.SvgImage;

            if (string.IsNullOrEmpty(pTitolo))
            {
                lblTitoloOperazione.Text = string.IsNullOrEmpty(nomeOperazione) ? "Scelta profili utente" : nomeOperazione;

                if (SceltaUnicoElemento)
                    this.Text = "Seleziona un profilo utente per il lancio dell'operazione";
                else
                    this.Text = "Seleziona uno o più profili utente per il lancio dell'operazione";

                lblTitolo.Text = this.Text;
            }
            else
            {
                // assegno i titoli da quelli passati come parametri
                lblTitoloOperazione.Text = pTitolo;
                lblTitolo.Text = pSottoTitolo;
            }

            // visualizzo o meno il bottone 
            cmdAttivaServizi.Visible = AcquistaServiziVisibile;
            cmdSelTutti.Enabled = !SceltaUnicoElemento;


            // Controllo per ogni profilo se è licenzibale ed agisico di conseguenza
            foreach (var item in listaProfili)
            { 
                // Resetta i flag per ogni profilo
                item.note = "";
                item.abilitato = true;


                // A profile with no licence manager is disabled and skips all other checks.
                if (item.gestoreLicenza == null)
                {
                    item.note = "Profilo Utente senza licenza valida.";
                    item.abilitato = false;
                    continue;// prossimo profilo
                }

                // Demo abilitata sempre abilitato
                Boolean sonoInDemo = false;
                if (item.demo)
                {
                    sonoInDemo = true;
                    item.abilitato = sonoInDemo;
        
                }

                if (!item.gestoreLicenza.OperazioneConsentita(Operazione,item))
                {
                    List<String> servizi = CGestoreLicenze.getServiziNecessariPerOperazione(pOperazione,item);
                    // Note is written only when at least one missing service is returned; the
                    // profile is disabled either way.
                    if (servizi.Count > 0) item.note = "Servizi Non attivi: " + String.Join(", ", servizi.ToArray());
                    item.abilitato = false;

                    // se demo rimetto enabled
                    if (sonoInDemo == true)
                        item.abilitato = true;

                }

                // Controllo se per la licenza è attiva la gestione e il profilo non è abbonato Caf
                if ( (AppCaronte.Session.attivaGestioneLicenze) && (SoloCaf == true) && (item.tipologiaUtenza!="CAF"))
                {
                    item.note = "Funzione disponibile solo per CAF";
                    item.abilitato = sonoInDemo;
                }

                // For password changes the note is replaced by the days left, truncated toward
                // zero: 2.9 days shows 2, and an expired password gives a negative number.
                if (Operazione == OperazioniDisponibiliEnum.cambiaPassword)
                {
                    int giorni = (int)(item.dataora_scadenza_password - System.DateTime.Now).TotalDays;
                    item.note = string.Format("La password scadrà tra {0} giorni", giorni);   
                }

            }


            // Configura la tabella per la ricerca
            ConfiguraListView();


            EffettuaDataBinding();


            // On cancel the caller gets an empty list and SceltaAnnullataDaUtente tells it apart
            // from no selection.
            if (await this.ShowIntoPanelAsync(formRef.RenderingZone) != DialogResult.OK)
            {
                SceltaAnnullataDaUtente = true;
                return risultato;
            }

            // Raccoglie gli elementi selezionati
            foreach (Telerik.WinControls.UI.ListViewDataItem elemento in lstProfili.Items)
            {
                var profilo = elemento.DataBoundItem as CConfigurazioneProfiloCaronte;
                if (profilo != null && elemento.CheckState == Telerik.WinControls.Enumerations.ToggleState.On)
                {
                    risultato.Add(profilo);
                }
            }
            return risultato;

        }


        /// <summary>
        /// Blocks confirmation until at least one row is checked.
        /// </summary>
        protected override Boolean Validazione(Boolean pSpostaInMultitab = true)
        {
            // Effettua la validazione dei campi
            if (lstProfili.CheckedItems.Count == 0)
            {
                CUtility.CaronteMessageBox("Seleziona almeno un profilo utente per il quale eseguire l'operazione.");
                return false;
            }
            return true;
        }

        private void cmdProcedi_Click(object sender, EventArgs e)
        {
            if (this.Validazione(true) == false) return;

            // Notifica il processo
            tcsResult?.SetResult(DialogResult.OK);
        }


        private void cmdAnnulla_Click(object sender, EventArgs e)
        {

            // Notifica il processo
            tcsResult?.SetResult(DialogResult.Cancel);
        }

 

        // Evento su bottone che segna tutto una volta su due
        private void CmdSelTutti_Click(object sender, EventArgs e)
        {
            // Aggiunge una proprietà tag personalizzata al bottone 
            if (cmdSelTutti.Tag == null) cmdSelTutti.Tag = false;

            // inverto il valore
            cmdSelTutti.Tag = !(Boolean)cmdSelTutti.Tag;

            SelezionaDeselezionaTutti((Boolean)cmdSelTutti.Tag);
        }

        // Evento da richiamare quando si concama di selezionare/deselezionare tutto
        private void SelezionaDeselezionaTutti(Boolean pSeleziona)
        {
            // Effettua la selezione o deselezione di tutti gli elementi
            if (pSeleziona)
            {
                lstProfili.CheckAllItems();
            }
            else
            {
                lstProfili.UncheckAllItems();
            }
        }

        // Sevente per effettura il dat bibdibg
        private void EffettuaDataBinding()
        {
            // Rows with a non-empty note get the unlicensed colour and are counted; demo rows are
            // then recoloured, so the demo colour wins.
            lstProfili.DataSource = listaProfili;

            // Controlla se ci sono gia degli item da preselezionare
            Int32 numNonLicenziati = 0;
            foreach (Telerik.WinControls.UI.ListViewDataItem elemento in lstProfili.Items)
            { 
                var profilo = elemento.DataBoundItem as CConfigurazioneProfiloCaronte;
                if ((profilo != null) && (listaNomiProfiliDaPreSelezionare.Contains(profilo.nome)))
                {
                    elemento.CheckState = Telerik.WinControls.Enumerations.ToggleState.On;
                }

                if (profilo.note.Trim().Length > 0)
                {
                    elemento.NumberOfColors = 1;
                    elemento.BackColor = CIstanzaScraping.coloreNonLicenziati;
                    numNonLicenziati++;
                }

                if (profilo.demo == true)
                {
                    elemento.NumberOfColors = 1;
                    elemento.BackColor = System.Drawing.ColorTranslator.FromHtml("#ebe771");
                }
            }

            // The buy-services button is enabled only when some profile has a note, except for
            // certificazioniAU where it is always enabled.
            cmdAttivaServizi.Enabled = numNonLicenziati > 0;

            // eccezione per le certificazioni: il bottone attivazione servizi sempre abilitato 
            if ((Operazione == OperazioniDisponibiliEnum.certificazioniAU)) 
            {
                cmdAttivaServizi.Enabled = true;
            }

        }

        // Metodo per configurare la tabella dei profili
        private void ConfiguraListView()
        {
            // Configura la tabella 
            lstProfili.ViewType = Telerik.WinControls.UI.ListViewType.DetailsView;
            lstProfili.FullRowSelect = true;
            lstProfili.ShowItemToolTips = true;
            lstProfili.ShowCheckBoxes = AttivaSelezione;


            // Event handlers are attached here, so this method should run once per instance.
            lstProfili.MultiSelect = !SceltaUnicoElemento;

            // configuro le colonne per evitare che siano generate in automatico
            lstProfili.ColumnCreating += LstProfili_ColumnCreating;

            // evento per impedire il check quando il profilo è disabilitato
            lstProfili.ItemCheckedChanging += LstProfili_ItemCheckedChanging;

            // evento per evidenziare che solo un profilo deve essere selezionato
            lstProfili.ItemCheckedChanged += LstProfili_ItemCheckedChanged;

            // evento per eseguire un doppio click su un elemento lista
            lstProfili.ItemMouseDoubleClick += LstProfili_ItemMouseDoubleClick;
    
            // Evento che formatta la cella in maniera appropriata
            lstProfili.CellFormatting += LstProfili_CellFormatting;

            // Permetto agli item di crescere di 'altezza' nel caso di testo a capo
            lstProfili.AllowArbitraryItemHeight = true;
        }


        private void LstProfili_CellFormatting(object sender, Telerik.WinControls.UI.ListViewCellFormattingEventArgs e)
        {
            // Va a capo in caso di linee troppo lunghe
            e.CellElement.TextWrap = true;

            // Controllo se è la cella della demo forzo un testo diverso
            if ((e.CellElement as Telerik.WinControls.UI.DetailListViewDataCellElement) != null)
            { 
                var cella = e.CellElement as Telerik.WinControls.UI.DetailListViewDataCellElement;

                // Controlla la riga Column.FieldName
                var profiloInCorso = (cella.Row.DataBoundItem as CConfigurazioneProfiloCaronte);           

                // The raw demo flag is replaced by a label for demo rows and left blank otherwise.
                if (cella.Data.FieldName == "demo")
                {
                    cella.Text = (profiloInCorso.demo == true) ? "Versione di prova" : "";
                }
            }
            
        }

        // Evento che forza il check se ho selezionato solo un elemento
        private void LstProfili_ItemCheckedChanged(object sender, Telerik.WinControls.UI.ListViewItemEventArgs e)
        {
            // Controlla se deve permettere la selezione di un solo item (un check tolto non tocca gli altri)
            if (SceltaUnicoElemento && e.Item.CheckState == Telerik.WinControls.Enumerations.ToggleState.On)
            { 
                // De seleziona tutti gli item non selezionati
                foreach (Telerik.WinControls.UI.ListViewDataItem elemento in lstProfili.Items)
                {
                    if (elemento != e.Item)
                    {
                        elemento.CheckState = Telerik.WinControls.Enumerations.ToggleState.Off;
                    }
                }
            }

        }

        // Evento che esegue la riga relativa se ci hanno fatto doppio click
        private void LstProfili_ItemMouseDoubleClick(object sender, Telerik.WinControls.UI.ListViewItemEventArgs e)
        {
            
            // Spunta la riga (già spuntata resta spuntata)
            e.Item.CheckState = Telerik.WinControls.Enumerations.ToggleState.On;

            // Effettua il lancio solo se la riga è attiva 
            if (lstProfili.SelectedItem != null)
            {
                // Simula pressione del bottone
                this.cmdProcedi.PerformClick();
            }

        }

        // Evento che verifica se non è ammesso fare check allora il check non si fa
        private void LstProfili_ItemCheckedChanging(object sender, Telerik.WinControls.UI.ListViewItemCancelEventArgs e)
        {
            var profilo = e.Item.DataBoundItem as CConfigurazioneProfiloCaronte;           
            
            if (profilo != null)
            { 
                // se il profilo non è abilitato allora cancello il checking
                e.Cancel = (profilo.abilitato == false);
            }
        }

        // Evento per personalizzare i nomi delle colonne
        private void LstProfili_ColumnCreating(object sender, Telerik.WinControls.UI.ListViewColumnCreatingEventArgs e)
        {
            if (e.Column.FieldName == "nome")
            {
                e.Column.HeaderText = "Nome profilo";
            }
            else if (e.Column.FieldName == "note")
            {
                e.Column.HeaderText = "Note";
            }
            else if (e.Column.FieldName == "demo")
            {
                e.Column.HeaderText = "Demo";
            }
            else
            {
                e.Column.Visible = false;
            }
        }
    }
}
