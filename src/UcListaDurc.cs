using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using GecoWebScraping;
using TestScrapingLauncher.Controlli;
using System.Text.Json;
using GecoWebScraping.Classi;
using TestScrapingLauncher.Classi;
using MessaggiTray;
using GecoWebScraping.Classi.Dati;

namespace TestScrapingLauncher
{
	public partial class UcListaDurc : UcBase
	{
		private List<CDurcFornitori> _listaDurc = null;
		private CConfigurazioneProfiloCaronte _profilo = null;


		public bool SceltaUnicoElemento { get; set; } = false;
		public bool AttivaSelezione { get; set; } = false;

		public string Titolo { get; set; } = "Elenco Durc";

		private void Inizializzazioni()
		{
			InitializeComponent();
			ImpostaTitolo("Elenco Durc");
			cmdSelTutti.Click += CmdSelTutti_Click;
			this.BackColor = CIstanzaScraping.colorePrincipaleInterfacciaUI;

			dtpDallaData.Format = DateTimePickerFormat.Short;
			dtpAllaData.Format = DateTimePickerFormat.Short;
		
			grdDurc.AllowAddNewRow = false;
			grdDurc.AllowDeleteRow = false;
			grdDurc.AllowEditRow = false;
			grdDurc.AllowSearchRow = false;


			// Carica gli elementi che possiamo filtrare...
			cddFiltroStato.Items.Clear();
			// Only "Tutti" has a null Tag, and it must stay at index 0 for the check handler. The
			// list opens with only "Durc valido" checked.
			AggiungiElementoFiltroStato("Tutti", false, null);
			AggiungiElementoFiltroStato("Mai richiesto", false, CStatoDurcFornitoreEnum.Durc_Mai_Richiesto);
			AggiungiElementoFiltroStato("Nuova richiesta", false, CStatoDurcFornitoreEnum.Durc_Nuova_Richiesta);
			AggiungiElementoFiltroStato("In lavorazione", false, CStatoDurcFornitoreEnum.Durc_In_Lavorazione);
			AggiungiElementoFiltroStato("Richieste annullata", false, CStatoDurcFornitoreEnum.Durc_Richiesta_Annullata);
			AggiungiElementoFiltroStato("Durc scaduto", false,CStatoDurcFornitoreEnum.Durc_Scaduto);
			AggiungiElementoFiltroStato("Durc valido", true, CStatoDurcFornitoreEnum.Durc_In_Corso_Di_Validita);
			AggiungiElementoFiltroStato("Non presente", false, CStatoDurcFornitoreEnum.Durc_Non_Presente);

			cddFiltroStato.ItemCheckedChanged += CddFiltroStato_ItemCheckedChanged;
			txtRicerca.TextChanged += TxtRicerca_TextChanged;
		}

		/// <summary>
		/// Typing does not reload the list. The search text is applied on the next
		/// EffettuaDataBinding.
		/// </summary>
		private void TxtRicerca_TextChanged(object sender, EventArgs e)
		{
		}

		private void AggiungiElementoFiltroStato(string nome, bool selezionato, CStatoDurcFornitoreEnum? stato)
		{
			var li = new RadCheckedListDataItem(nome, selezionato);
			li.Tag = stato;
			cddFiltroStato.Items.Add(li);
		}

		private List<RadListDataItem> getStatiSelezionatiFiltro()
		{
			List<RadListDataItem> elementi = new List<RadListDataItem>();
			foreach (var x in cddFiltroStato.Items)
			{
				RadCheckedListDataItem elemento = x as RadCheckedListDataItem;
				if (elemento != null && elemento.Checked == true)
					elementi.Add(elemento);
			}

			return elementi;
		}
		/// <summary>
		/// Keeps "Tutti" exclusive. Checking the item with a null Tag unchecks every other item,
		/// and checking any real state unchecks item 0. Unchecks, its own among them, change nothing else.
		/// </summary>
		private void CddFiltroStato_ItemCheckedChanged(object sender, RadCheckedListDataItemEventArgs e)
		{
			if (!e.Item.Checked) return;
			// Se clicco su qualcosa di non Nullable, disattiva "tutti"
			if (e.Item.Tag as CStatoDurcFornitoreEnum? == null)
			{
				// Disattiva tutti ttranne Tutti quando seleziono qualcosa di nullable
				foreach (RadCheckedListDataItem item in cddFiltroStato.Items)
				{
					if (item != e.Item)
						item.Checked = false;
				}
			}
			else
			{
				// Relies on "Tutti" having been added first in Inizializzazioni.
				cddFiltroStato.Items[0].Checked = false;   // Disattiva il "Tutti"
			}
			
		}

		public UcListaDurc(TestScrapingLauncher.Classi.Interfacce.IFrmPrincipale pForm, OperazioniDisponibiliEnum pOperazione, object pPadre) : base(pForm, pOperazione, pPadre)
		{
			Inizializzazioni();
		}

		public UcListaDurc()
		{
			Inizializzazioni();
		}
	
		/// <summary>
		/// Applica eventuali filtri alla lista restituendo quella completa
		/// </summary>
		private void FiltraListaDurcPerRicerca()
		{
			// Replaces _listaDurc with the filtered copy, so it must run after every reload. The
			// match ignores case on the code and on the description, and a null Descrizione counts
			// as no match, but a null CodiceFiscalePiva throws.
			if (!string.IsNullOrEmpty(this.txtRicerca.Text))
			{
				_listaDurc = _listaDurc.Where(x => x.CodiceFiscalePiva.ToLower().Contains(txtRicerca.Text.ToLower()) || (x.Descrizione?.ToLower() ?? "").Contains(txtRicerca.Text.ToLower())).ToList();
			}
		}

		/// <summary>
		/// Mostra la lista degli elementi DURC
		/// </summary>
		public async void Mostra(CConfigurazioneProfiloCaronte pProfilo)
		{
			_profilo = pProfilo;

			ConfiguraColonneGrid();

			lblTitoloOperazione.Text = this.Text;
			// By default the range covers the last 15 days up to today. The dates must be set
			// before EffettuaDataBinding reads them.
			dtpDallaData.Value = DateTime.Now.AddDays(-15);
			this.dtpAllaData.Value = DateTime.Now;
		

			EffettuaDataBinding();

			// mostra il panel...
			await ShowIntoPanelAsync(formRef.RenderingZone);
		}

		/// <summary>
		/// Returns the numeric values of the checked states for the API request. With only "Tutti"
		/// checked, or nothing checked, it returns an empty list.
		/// </summary>
		private List<int> OttieniFiltroStati()
		{
			List<int> stati = new List<int>();
			foreach (var x in this.getStatiSelezionatiFiltro())
			{
				RadCheckedListDataItem elemento = x as RadCheckedListDataItem;
				if (elemento != null && elemento.Checked == true)
				{
					CStatoDurcFornitoreEnum? stato = elemento.Tag as CStatoDurcFornitoreEnum?;
					if (stato != null)
						stati.Add((int)stato);
				}
			}
			return stati;
		}

		private List<CStatoDurcFornitoreEnum> OttieniFiltroStatiEnum()
		{
			List<CStatoDurcFornitoreEnum> stati = new List<CStatoDurcFornitoreEnum>();
			foreach (var x in this.getStatiSelezionatiFiltro())
			{
				RadCheckedListDataItem elemento = x as RadCheckedListDataItem;
				if (elemento != null && elemento.Checked == true)
				{
					CStatoDurcFornitoreEnum? stato = elemento.Tag as CStatoDurcFornitoreEnum?;
					if (stato != null)
						stati.Add((CStatoDurcFornitoreEnum)stato);
				}
			}
			return stati;
		}

		/// <summary>
		/// Crea elenco dei fornitori univoci
		/// </summary>
		/// <returns></returns>
		private List<CInfoFornitore> getDistinctFornitori()
		{
			// Distinct depends on how CInfoFornitore defines equality.
			return _listaDurc.Select(x => new CInfoFornitore(x.CodiceFiscalePiva, x.Descrizione)).Distinct().ToList();
		}

		/// <summary>
		/// Completa i vari fornitori con la descrizione
		/// </summary>
		/// <param name="distinctFornitori"></param>
		private void CompletaDatiFornitori(List<CInfoFornitore> distinctFornitori)
		{

			// Passes an empty list to getInfoFornitori and shows the error if the result is not
			// noErr; EffettuaDataBinding then binds the list all the same.
			CGestioneDurc gestione = new CGestioneDurc();
			// Ottieni tutti i fornitori su DURC + completamento
			(CEsitoOperazione esitoFornitore, List<CInfoFornitore> Fornitori) resultFornitori = gestione.getInfoFornitori(new List<string>());
			if (resultFornitori.esitoFornitore.esito != EsitoOperazioneEnum.noErr)
			{
				CUtility.CaronteMessageBox("Errore durante la richiesta info fornitori. Errore: " + resultFornitori.esitoFornitore.descrizione, Titolo, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}

			foreach (var fornitore in distinctFornitori)
			{
				// A supplier with no matching codiceFiscale ends up with a null descrizione. Only
				// the CInfoFornitore copies are updated, not the rows shown in the grid.
				fornitore.descrizione = resultFornitori.Fornitori.FirstOrDefault(x => x.codiceFiscale == fornitore.codiceFiscale)?.descrizione;
			}
		}


		/// <summary>
		/// Effettua il binding sulla lista
		/// </summary>
		public async void EffettuaDataBinding()
		{
			// Clears the grid before the awaited call so stale rows do not stay on screen. This
			// method is async void, so callers cannot wait for it to finish.
			grdDurc.DataSource = null;

			CGestioneDurc gestioneDurc = new CGestioneDurc();

			CRichiestaListaDurcAPI richiesta = new CRichiestaListaDurcAPI();
			// Dates go to the API as yyyy-MM-dd, date only. For example 2 March 2024 becomes
			// "2024-03-02".
			richiesta.da_data = dtpDallaData.Value.ToString("yyyy-MM-dd");
			richiesta.a_data = dtpAllaData.Value.ToString("yyyy-MM-dd");


			// Needs _profilo, so it must run after Mostra has set it. The constructor does not
			// call it.
			richiesta.cod_cliente = _profilo.codice_licenza;
			richiesta.password = _profilo.password_licenza;
			richiesta.stati = this.OttieniFiltroStati();

			(CEsitoOperazione esitoLista, List<CDurcFornitori> listaDaGrid) = await gestioneDurc.getTuttiInfoDurcAPI(richiesta);
			if (esitoLista.esito != EsitoOperazioneEnum.noErr)
			{
				CUtility.CaronteMessageBox(esitoLista.descrizione, Titolo, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}


			// The list is filtered by search text before suppliers are collected, so only the
			// matching ones are completed.
			_listaDurc = listaDaGrid;		// Imposta su tutti per il DURC
			FiltraListaDurcPerRicerca();

			// Ottieni le informazioni di tutti i fornitori
			List<CInfoFornitore> distinctFornitori = this.getDistinctFornitori();
			CompletaDatiFornitori(distinctFornitori);

			// Ordina per data ultima richiesta
			_listaDurc = _listaDurc.OrderBy(x => x.DataUltimaRichiesta).ToList();


			

			// Carica i dati nella griglia...
			grdDurc.DataSource = _listaDurc;
		}

		protected override bool Validazione(bool pSpostaInMultitab = true)
		{
			return true;
		}

		/// <summary>
		/// Annulla e chiude la query
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void cmdAnnulla_Click(object sender, EventArgs e)
		{
			tcsResult?.SetResult(DialogResult.Cancel);
		}

		private void CmdSelTutti_Click(object sender, EventArgs e)
		{
			if (cmdSelTutti.Tag == null)
			{
				cmdSelTutti.Tag = false;
			}
			// The Tag holds the toggle state. The first click sets it to true and selects all
			// rows; the next click clears the selection.
			cmdSelTutti.Tag = (!(bool)cmdSelTutti.Tag);
			SelezionaDeselezionaTutti((bool)cmdSelTutti.Tag);
		}

		/// <summary>
		/// Seleziona tutti gli elementi della griglia
		/// </summary>
		public void SelezionaDeselezionaTutti(bool pSeleziona)
		{
			if (pSeleziona)
			{
				// Turns on multi-select and full-row selection before marking rows, so every row
				// can stay selected.
				grdDurc.MultiSelect = true;
				grdDurc.SelectionMode = Telerik.WinControls.UI.GridViewSelectionMode.FullRowSelect;
				foreach (GridViewRowInfo row in grdDurc.Rows)
				{
					row.IsSelected = true;
				}
			}
			else
			{
				grdDurc.ClearSelection();
			}
		}

		private void OrdinamentoGrid()
		{
		}


		/// <summary>
		/// Configura per la presenza o meno di alcune colonne
		/// </summary>
		public void ConfiguraColonneGrid()
		{
			grdDurc.Columns.Clear();

			// Column names matter: cmdDownload_Click reads the cells "colCodiceSoggetto" and "colNomeFile". FieldName
			// must match the CDurcFornitori properties.
			grdDurc.Columns.Add(new Telerik.WinControls.UI.GridViewTextBoxColumn("colStato") { HeaderText = "Stato", FieldName = "Stato", Width = 150 });
			grdDurc.Columns.Add(new Telerik.WinControls.UI.GridViewTextBoxColumn("colCodiceSoggetto") { HeaderText = "Codice soggetto", FieldName = "CodiceFiscalePiva", Width = 150 });
			grdDurc.Columns.Add(new Telerik.WinControls.UI.GridViewTextBoxColumn("colDescrizione") { HeaderText = "Ragione sociale", FieldName = "Descrizione", Width = 350 });
			grdDurc.Columns.Add(new Telerik.WinControls.UI.GridViewTextBoxColumn("colSoggettoRichiedente") { HeaderText = "Soggetto richiedente", FieldName = "SoggettoRichiedente", Width = 150 });
			grdDurc.Columns.Add(new Telerik.WinControls.UI.GridViewDateTimeColumn("colDataScadenza") { HeaderText = "Data scadenza", FieldName = "DataScadenza" , FormatString = "{0:dd/MM/yyyy}", Width = 100 });
			grdDurc.Columns.Add(new Telerik.WinControls.UI.GridViewDateTimeColumn("colDataUltimaRichiesta") { HeaderText = "Data ultima richiesta", FieldName = "DataUltimaRichiesta" , FormatString = "{0:dd/MM/yyyy}", Width = 150 });
			grdDurc.Columns.Add(new Telerik.WinControls.UI.GridViewTextBoxColumn("colNomeFile") { HeaderText = "Nome file", FieldName = "NomeFile", Width = 150, IsVisible = false });
			grdDurc.Columns.Add(new Telerik.WinControls.UI.GridViewTextBoxColumn("colPecMittente") { HeaderText = "Pec mittente", FieldName = "PecMittente", Width = 200 });
		}

		protected override void AfterShown()
		{
		}


		/// <summary>
		/// Imposta il titolo del form
		/// </summary>
		/// <param name="pTitolo"></param>
		private void ImpostaTitolo(string pTitolo)
		{
			Titolo = pTitolo;
			this.Text = Titolo;
			lblTitoloOperazione.Text = this.Text;

			AggiornaTitolo();
		}

		/// <summary>
		/// Aggiorna il titolo del form
		/// </summary>
		private void AggiornaTitolo()
		{
			// RowCount is read when the title is set. In Inizializzazioni the grid is still empty,
			// so no count is added.
			int numeroFornitori = grdDurc.RowCount;
			if (numeroFornitori > 0)
			{
				this.Text = Titolo + " (" + numeroFornitori.ToString() + ")";
				lblTitoloOperazione.Text = this.Text;
			}
		}

		/// <summary>
		/// Richiede uno o piu DURC per CF
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void cmdRichiediDurc_Click(object sender, EventArgs e)
		{
			if (_profilo == null)
				return;
			// VErifica se abilitato
			bool richiestaAbilitata = _profilo.gestoreLicenza != null;
			if (richiestaAbilitata == true)
			{
				CDatiServizio servizioDURC = (from x in this._profilo.gestoreLicenza.datiLicenza.lstServizi
											  where x.codiceServizio == "DURC"
											  select x).FirstOrDefault();

				if (servizioDURC == null || servizioDURC.VerificaSeAttivo() == false)
					richiestaAbilitata = false;
			}

			if (richiestaAbilitata == false)
			{
				// Richiedi aggiornamento licenza...
				CUtility.CaronteMessageBox("Impossibile procedere in quanto non è attivo il servizio DURC; richiedi l'attivazione del servizio sulla tua licenza.", "Servizio Durc non attivo",
					MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}

			// Richiedi il tipo di operazione...
			FrmChiediDurc form = new FrmChiediDurc(formRef);
			form.MostraForm(OperazioniDisponibiliEnum.verificaDurc, _profilo);
		}

		private async void cmdDownload_Click(object sender, EventArgs e)
		{
			if (grdDurc.SelectedRows.Count == 0)
			{
				CUtility.CaronteMessageBox("Non risulta selezionata alcuna DURC", "Nessuna DURC selezionata", MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}

			if (!formRef.ControllaLoginBackendEffettuato())
				return;

			// Predisponi la lista...
			List<string> listaDaScaricare = new List<string>();
			foreach (GridViewRowInfo row in grdDurc.SelectedRows)
			{
				string codiceSoggetto = (string)row.Cells["colCodiceSoggetto"].Value;

				// Ottieni info completa per il suo codice durc...
				CGestioneDurc gestioneDurc = new CGestioneDurc();
				// Fetches the full list with no filter once for each selected row, then takes the
				// first entry whose CodiceFiscalePiva and NomeFile match the selected row.
				CDurcFornitori durcElement = (await gestioneDurc.getTuttiInfoDurcAPI(new CRichiestaListaDurcAPI { cod_cliente = _profilo.codice_licenza, password = _profilo.password_licenza })).Item2.FirstOrDefault(x => x.CodiceFiscalePiva == codiceSoggetto && x.NomeFile == (string)row.Cells["colNomeFile"].Value);

				// Rows that have no IdRichiesta are skipped without any message. A row that is
				// missing or has no NomeFile shows a tray error instead.
				if (durcElement != null && durcElement.IdRichiesta == null)
				{
					continue;
				}
				if (durcElement == null || string.IsNullOrEmpty(durcElement.NomeFile) == true)
				{
					MessaggioTray.Visualizza("DOWNLOAD DURC " + codiceSoggetto, "Richiesta di download andata in errore");
					continue;
				}

				// Prepara il download del DURC
				formRef.StartThread(OperazioniDisponibiliEnum.downloadDurc, durcElement, _profilo);
			}

			// The message is reported even if every row was skipped.
			ComunicaAvanzamentoOperazione("Richiesta inserita in elaborazione", EsitoOperazioneEnum.noErr);
		}

		/// <summary>
		/// Effettua il refresh della lista
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void cmdEstrai_Click(object sender, EventArgs e)
		{
			EffettuaDataBinding();
		}
	}
}
