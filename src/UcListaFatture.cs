/*
 * Shows a list of documents in a Telerik RadListView, lets the user check some of them, and hands
 * the checked ones back to the caller. The caller sets the public flags, then awaits MostraForm.
 * MostraForm shows or hides buttons according to those flags, configures and binds the view, and
 * waits for ShowIntoPanelAsync to return. cmdSalva, cmdVerifica and cmdAnnulla set tcsResult, and
 * only an OK result returns the checked items. EffettuaDataBinding rebinds the same list and uses
 * _listaSelezionati to keep the checks. When GestioneDurc is on, it also loads Durc data per
 * supplier, and two nested cell classes draw a button in the PDF column.
 */
using GecoWebScraping.Classi;
using GecoWebScraping.Classi.Dati;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.ComponentModel;
using TestScrapingLauncher.Classi;
using System.Drawing;
using TestScrapingLauncher.Classi.Interfacce;
using TestScrapingLauncher.Controlli;
using Telerik.WinControls;
using Telerik.WinControls.Data;
using Telerik.WinControls.Enumerations;
using Telerik.WinControls.UI;

namespace TestScrapingLauncher
{
    public partial class UcListaFatture : UcBase
    {
        public string Titolo { get; set; } = "Scelta documenti";

        /// <summary>
        /// The setter shows cmdNuovo and cmdElimina only when exactly one profile is assigned. The
        /// value must not be null because the setter reads Count. MostraForm later overrides both
        /// buttons with ConsentiModificaFattura. EffettuaDataBinding groups rows only when there is
        /// more than one profile.
        /// </summary>
        public List<CConfigurazioneProfiloCaronte> listaProfili 
        { 
            get { return _listaProfili; }
            set 
            { 
                _listaProfili = value;
                cmdNuovo.Visible = (_listaProfili.Count == 1);
                cmdElimina.Visible = (_listaProfili.Count == 1);
            }
        }
        /// <summary>
        /// Set only by the constructor that takes an operation. MostraForm uses it to fetch the
        /// icon and the name shown in the header. The parameterless constructor leaves it at the
        /// enum default.
        /// </summary>
        private OperazioniDisponibiliEnum _operazione { get; set; }
        /// <summary>
        /// When true, ConfiguraListView turns off MultiSelect. It must be set before MostraForm,
        /// which reads it through ConfiguraListView.
        /// </summary>
        public bool SceltaUnicoElemento { get; set; }
        /// <summary>
        /// Shows the row checkboxes and enables cmdSelTutti. When false, chkMostraTutti is
        /// disabled. It also makes Validazione demand at least one checked row.
        /// </summary>
        public bool AttivaSelezione { get; set; }
        /// <summary>
        /// Read-only mode: MostraForm retitles the control and hides the new, delete, select-all,
        /// show-all and save buttons.
        /// </summary>
        public bool MostraSoloUltimiAggiunti { get; set; }
        public bool ConsentiModificaFattura { get; set; }
        /// <summary>
        /// When true, every rebind forces chkMostraTutti to checked and locks it.
        /// </summary>
        public bool ModalitaRichiestaLicenze { get; set; }

        public bool AbilitaIncollaDaExcel { get; set; }
        public bool AbilitaVerifica { get; set; }
        public bool DisattivaControlloServizi { get; set; }
        /// <summary>
        /// Set to false by cmdSalva and to true by cmdVerifica before the control closes with OK.
        /// It is the only way a caller can tell which button confirmed.
        /// </summary>
        public bool MostraBottoneVerifica { get; set; }

        public bool Verifica { get; set; }
        /// <summary>
        /// Read by AfterShown, which may press cmdNuovo, and by Validazione, which then skips the
        /// at-least-one-checked rule.
        /// </summary>
        public bool AutoInserimentoSeVuoti { get; set; }
        /// <summary>
        /// Overwritten by the pGestioneDurc argument of MostraForm, so a value set beforehand does
        /// not last.
        /// </summary>
        public bool GestioneDurc { get; set; }

        List<CConfigurazioneProfiloCaronte> _listaProfili = new List<CConfigurazioneProfiloCaronte>();
        /// <summary>
        /// Same list reference as lstFatture; both are assigned from pFatture in MostraForm. Durc
        /// data written to its items is therefore visible to the caller.
        /// </summary>
        List<CDatiFattura> _listaDocumenti;
        /// <summary>
        /// Holds the checked documents across a rebind so EffettuaDataBinding can check them again.
        /// SelezionaDeselezionaTutti empties it.
        /// </summary>
        List<CDatiFattura> _listaSelezionati { get; set; } = new List<CDatiFattura>();
        public List<string> listaCFSoggettiDaPreSelezionare { get; set; } = new List<string>();
        private List<CDatiFattura> lstFatture;
        /// <summary>
        /// Profile name given to MostraForm. The Durc methods look the profile up by this name in
        /// the session settings.
        /// </summary>
        private string nomeProfiloFatture;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem dimensioniColonneToolStripMenuItem;
        private RadListView listViewDocumenti;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtRicerca;
        private RadPanel radPanel1;
        private RadPanel radPanel2;
        private RadPictureBox picIconaOperazione;
        private RadLabel lblTitoloOperazione;
        private RadLabel lblTitolo;
        private RadButton cmdSelTutti;
        private RadButton cmdIncollaDaExcel;
        private RadButton cmdNuovo;
        private RadButton cmdElimina;
        private RadButton cmdVerifica;
        private RadButton cmdAnnulla;
        private RadButton cmdSalva;
        private RadCheckBox chkMostraTutti;
        private System.Windows.Forms.ToolStripMenuItem apriPdfToolStripMenuItem;
        private System.Windows.Forms.FlowLayoutPanel flowBottoni;
        private RadButton cmdRichiediDurc;
        private RadButton cmdDownloadDurc;

        /// <summary>
        /// Shared by both constructors. InitializeComponent must come first because every following
        /// line, ImpostaTitolo included, touches designer controls. chkMostraTutti is set to false
        /// before its handler is attached, so that assignment does not trigger a rebind.
        /// </summary>
        private void Inizializzazioni()
        {
            InitializeComponent();
            ImpostaTitolo("Elenco documenti");
            cmdSelTutti.Click += CmdSelTutti_Click;
            // The save and verify buttons carry DialogResult.OK. Their click handlers also set
            // tcsResult to OK once Validazione passes.
            cmdSalva.DialogResult = System.Windows.Forms.DialogResult.OK;
            cmdVerifica.DialogResult = System.Windows.Forms.DialogResult.OK;

            this.BackColor = CIstanzaScraping.colorePrincipaleInterfacciaUI;
            chkMostraTutti.Checked= false;
            chkMostraTutti.CheckStateChanged += ChkMostraTutti_CheckStateChanged;
            txtRicerca.TextChanged += TxtRicerca_TextChanged;

        }

        public UcListaFatture(IFrmPrincipale pForm, OperazioniDisponibiliEnum pOperazione, object pPadre) : base(pForm, pOperazione, pPadre)
        {
            _operazione = pOperazione;
            Inizializzazioni();
        }

        public UcListaFatture()
        {
            Inizializzazioni();
        }

        /// <summary>
        /// Entry point. It stores the list and the profile name, applies the flags to the buttons,
        /// binds the rows and waits for the result. Example: with 5 documents, 2 checked and Salva
        /// pressed, it returns those 2. On Cancel it returns an empty list, never null. The
        /// documents are the caller's own objects, not copies.
        /// </summary>
        public async Task<List<CDatiFattura>> MostraForm(List<CDatiFattura> pFatture, bool pGestioneDurc=false, string pNomeProfilo = "")
        {
            GestioneDurc = pGestioneDurc;

            lstFatture = pFatture;
            nomeProfiloFatture = pNomeProfilo;

            _listaDocumenti = pFatture;
            List<CDatiFattura> risultato = new List<CDatiFattura>();

            // This replaces the visibility the listaProfili setter gave these two buttons.
            cmdNuovo.Visible = ConsentiModificaFattura;
            cmdElimina.Visible = ConsentiModificaFattura;
            cmdIncollaDaExcel.Visible = AbilitaIncollaDaExcel;
            cmdVerifica.Visible = AbilitaVerifica;

            // The operation icon and display name come from the host form. An empty name falls
            // back to "Elenco documenti".
            var (svgImage, nome) = formRef.GetIconaNomeOperazione(_operazione);
            picIconaOperazione.SvgImage = svgImage;
            lblTitoloOperazione.Text = String.IsNullOrEmpty(nome) ? "Elenco documenti" : nome;
            ConfiguraListView();

            if (MostraSoloUltimiAggiunti)
            {
                ImpostaTitolo("Elenco dei nuovi documenti ottenuti");
                lblTitolo.Text = this.Text;
                cmdNuovo.Visible = false;
                cmdElimina.Visible = false;
                cmdSelTutti.Visible= false;
                chkMostraTutti.Visible = false;
                cmdSalva.Visible = false;
            }

            cmdRichiediDurc.Visible = GestioneDurc;
            cmdDownloadDurc.Visible = GestioneDurc;

            // On this first call the view has no items yet, so the selection kept is empty. Checks
            // are only restored on later rebinds.
            EffettuaDataBinding(true);
            
            cmdSelTutti.Enabled=AttivaSelezione;

            // The handlers for cmdSalva, cmdVerifica and cmdAnnulla complete tcsResult. Only an OK
            // result collects the checked rows below.
            var result = await ShowIntoPanelAsync(formRef.RenderingZone);
            if (result == System.Windows.Forms.DialogResult.OK)
            {
                foreach (ListViewDataItem item in listViewDocumenti.Items)
                {
                    // Rows are collected in the view's current order, which follows any grouping
                    // or sorting, not the order of pFatture.
                    if (item.CheckState == ToggleState.On && item.DataBoundItem is CDatiFattura)
                    {
                        risultato.Add((CDatiFattura)item.DataBoundItem);
                    }
                }

            }
            return risultato;
        }

        /// <summary>
        /// Rebinds the view to _listaDocumenti and runs again on the first show, on the show-all
        /// toggle and after a Durc request. With pMantieniSelezione true, the current checks are
        /// saved before the rebind and reapplied afterwards.
        /// </summary>
        private void EffettuaDataBinding(bool pMantieniSelezione)
        {
            if (ModalitaRichiestaLicenze)
            {
                chkMostraTutti.Checked = true;
                chkMostraTutti.Enabled = false;
            }

            // _listaSelezionati is filled again with the checked items before the rebind, so an item
            // unchecked since the last rebind is not checked again.
            if (pMantieniSelezione)
            {
                _listaSelezionati.Clear();
                foreach (ListViewDataItem item in listViewDocumenti.Items)
                {
                    if (item.CheckState == ToggleState.On && item.DataBoundItem is CDatiFattura)
                    {
                        _listaSelezionati.Add((CDatiFattura)item.DataBoundItem);
                    }
                }
            }

            // ElaborazioneDurc is async void and is not awaited. Binding continues once it reaches
            // its first await, and the InfoDurc values it fetches are written to the items later.
            if (GestioneDurc)
            {
                ElaborazioneDurc();
            }


            listViewDocumenti.DataSource = _listaDocumenti;
            // Grouping by TipoDocumento, descending, is used only when there is more than one
            // profile. Clearing the descriptors first stops repeated rebinds from stacking groups.
            if (listaProfili.Count > 1)
            {
                listViewDocumenti.EnableGrouping = true;
                listViewDocumenti.ShowGroups = true;
                GroupDescriptor descriptor = new GroupDescriptor(new SortDescriptor[] {
                new SortDescriptor("TipoDocumento", ListSortDirection.Descending)});
                listViewDocumenti.GroupDescriptors.Clear();
                listViewDocumenti.GroupDescriptors.Add(descriptor);
            }

            AggiornaTitolo();
            // The column order is applied again after each bind.
            OrdinaLeColonne();

            if (pMantieniSelezione)
            {
                foreach (ListViewDataItem item in listViewDocumenti.Items)
                {
                    // Contains compares with the equality of CDatiFattura. Because the same
                    // objects are rebound, each saved document finds its row again.
                    if (item.DataBoundItem is CDatiFattura && _listaSelezionati.Contains(item.DataBoundItem as CDatiFattura))
                    {
                        item.CheckState = ToggleState.On;
                    }
                }
            }
            OrdinaPerNome();

            AggiornaTitolo();
        }

        /// <summary>
        /// Finds the profile by nomeProfiloFatture and stops with an error message if none matches.
        /// It then asks for Durc data once per distinct supplier inside a progress window. After
        /// that, each document whose lookup returns ok with a non-null payload gets it as InfoDurc.
        /// Documents whose lookup fails keep their previous InfoDurc.
        /// </summary>
        private async void ElaborazioneDurc()
        {
            CConfigurazioneProfiloCaronte profilo = AppCaronte.Session.settings.lstProfili.Where(x => x.nome == nomeProfiloFatture).FirstOrDefault();
            if (profilo == null)
            {
                CUtility.CaronteMessageBox("Non è stato possibile identificare per quale profilo utente richiedere i Durc.", "Richiedi Durc", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error, -1);
                return;
            }

            CEsitoOperazione EsitoDurcGestione;
            if (GestioneDurc)
            {
                var gestoreDurc = new CGestioneDurc();
                // Distinct relies on the equality of CInfoFornitore to collapse documents from the
                // same supplier into one request entry.
                var distinctFornitori = lstFatture.Select(fattura => new CInfoFornitore(fattura.IdentificativoFornitore, fattura.NomeFornitore)).Distinct().ToList();
                if (distinctFornitori.Count() > 0)
                {
                    await FrmProgress.MostraForm("", "Richiesta info Durc..", formRef.getForm(), async ()  =>
                    {
                        return await gestoreDurc.RichiediInfoDurcAPI(distinctFornitori, profilo);
                    });
                }
                foreach (var fattura in lstFatture)
                {
                    EsitoDurcGestione = gestoreDurc.getInfoDurc(fattura.IdentificativoFornitore);
                    if (EsitoDurcGestione.esito == EsitoOperazioneEnum.ok && EsitoDurcGestione.datoAggiuntivo != null)
                    {
                        fattura.InfoDurc = (EsitoDurcGestione.datoAggiuntivo) as CDurcFornitori;
                    }
                }
            }
            
            // Enables cmdRichiediDurc when at least one document has Durc data that is not waiting
            // for a reply. Example: three documents, one with null InfoDurc, one InAttesaRisposta
            // and one in any other state, give a count of 1, so the button is enabled. Documents
            // are counted, not suppliers.
            if (GestioneDurc && cmdRichiediDurc != null)
            {
                int durcDaInizializzare = _listaDocumenti
                    .Where(x => x.InfoDurc != null)
                    .Select(x => x.InfoDurc)
                    .Where(x =>
                        x.Stato != CStatoDurcFornitoreEnum.InAttesaRisposta &&
                        x.Stato != CStatoDurcFornitoreEnum.attesaRispostaInviata
                    )
                    .Count();

                cmdRichiediDurc.Enabled = durcDaInizializzare > 0;
            }
        }

        /// <summary>
        /// Moves the known columns to the front in the listed order. A field with no column is
        /// skipped without using up a position, so the columns that follow keep no gaps.
        /// </summary>
        private void OrdinaLeColonne()
        {
            int ordine = 0;
            SpostaColonna("InfoDurc", ref ordine);
            SpostaColonna("PercorsoFilePdfScaricato", ref ordine);
            SpostaColonna("TipoDocumento", ref ordine);
            SpostaColonna("NumeroFattura", ref ordine);
            SpostaColonna("DataEmissione", ref ordine);
            SpostaColonna("NomeFornitore", ref ordine);
            SpostaColonna("IdentificativoFornitore", ref ordine);
            SpostaColonna("NomeCliente", ref ordine);
            SpostaColonna("Imponibile", ref ordine);
            SpostaColonna("Imposta", ref ordine);

            SpostaColonna("DataRicezione", ref ordine);
            SpostaColonna("SdiFile", ref ordine);
            SpostaColonna("PercorsoFileXmlScaricato", ref ordine);
        }

        /// <summary>
        /// Runs after the control is shown. If automatic insertion is on, cmdNuovo is visible and
        /// enabled, and the only profile returns no fiscal subjects, the new button is clicked in
        /// code.
        /// </summary>
        protected override void AfterShown()
        {
            if (AutoInserimentoSeVuoti && cmdNuovo.Visible && cmdNuovo.Enabled && listaProfili.Count == 1)
            {
                if (listaProfili[0].GetListaSoggettiFiscali(false).Count == 0)
                {
                    cmdNuovo.PerformClick();
                }
            }
        }

        /// <summary>
        /// Filter predicate installed on the DataView by ConfiguraListView. It keeps a row when the
        /// row value as text contains the search text, ignoring case. An empty search box matches
        /// every row because every string contains the empty string.
        /// </summary>
        private bool funzioneFiltroListView(ListViewDataItem item)
        {
            if (item.Value.ToString().ToLower().Contains(txtRicerca.Text.ToLower()))
            {
                return true;
            }

            return false;
        }


        /// <summary>
        /// Offers, for the Durc request, only suppliers that have Durc data not already waiting for
        /// a reply. There is one entry per IdentificativoFornitore, named after that supplier's
        /// first document. After the choice and a confirmation, the request for all documents of
        /// the chosen suppliers is sent by PEC. The view is then rebound whatever the outcome.
        /// </summary>
        private async void CmdRichiediDurc_Click(object sender, EventArgs e)
        {
            CConfigurazioneProfiloCaronte profilo = AppCaronte.Session.settings.lstProfili.Where(x => x.nome == nomeProfiloFatture).FirstOrDefault();
            if (profilo == null)
            {
                CUtility.CaronteMessageBox("Non è stato possibile identificare per quale profilo utente richiedere i Durc.", "Richiedi Durc", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error, -1);
                return;
            }

            List<CStatoDurcFornitoreEnum> filterValues = new List<CStatoDurcFornitoreEnum>{CStatoDurcFornitoreEnum.InAttesaRisposta, CStatoDurcFornitoreEnum.attesaRispostaInviata};

            var fornitori = lstFatture.Where(x => x.InfoDurc != null && !filterValues.Contains(x.InfoDurc.Stato)).GroupBy(x => x.IdentificativoFornitore).Select(x => new CSelezionabileInElenco()
            {
                Codice = x.First().IdentificativoFornitore,
                Descrizione = x.First().NomeFornitore
            }).ToList();

            UcSceltaElementi<CSelezionabileInElenco> ucScelta = new UcSceltaElementi<CSelezionabileInElenco>(formRef, OperazioniDisponibiliEnum.nonDefinito, this);
            var scelta = await ucScelta.MostraForm(formRef.getForm(), fornitori, "Scegli fornitori per richiesta Durc", true, true, "Scegli elementi");

            if (scelta == null || scelta.Count == 0)
            {
                return;
            }

            List<CDatiFattura> listaDaChiedere = new List<CDatiFattura>();
            //Recuperare l'elenco dei cf per i quali richiedere il durc

            listaDaChiedere = lstFatture.Where(x => scelta.Select(y => y.Codice).Contains(x.IdentificativoFornitore)).ToList();

            var fornitoriCount = scelta.Select(x => x.Descrizione).Count();
            int maxFornitoriMostrati = 10;
            string text = String.Join("\n\r", scelta.Select(x => x.Descrizione).Take(maxFornitoriMostrati).ToList());

            // The confirmation names at most 10 suppliers. Example: with 13 chosen, it lists 10
            // names and adds "... e altri 3 fornitori".
            if (fornitoriCount > maxFornitoriMostrati)
            {
                text += "\n\r... e altri " + (fornitoriCount - maxFornitoriMostrati).ToString() + " fornitori";
            }

            // Only a true result from the message box proceeds; any other answer leaves without
            // sending.
            if (CUtility.CaronteMessageBox($"Confermi l'invio delle richieste Durc per questi fornitori ?\n\r\n\r{text}\n\r\n\rProcedere?", "Richiedi Durc", System.Windows.Forms.MessageBoxButtons.YesNoCancel, System.Windows.Forms.MessageBoxIcon.Warning) == true)
            {
                var gestoreDurc = new CGestioneDurc();

                var esito = await FrmProgress.MostraForm("", "Richiesta Durc tramite Pec..", formRef.getForm(), async () =>
                {
                    return await gestoreDurc.inviaRichiestaDurcViaPEC(profilo, listaDaChiedere);
                });

                if (esito.esito == EsitoOperazioneEnum.ok)
                {
                    CUtility.CaronteMessageBox("Richieste Durc inviate con successo.", "Richiedi Durc", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information, -1);
                }
                else
                {
                    CUtility.CaronteMessageBox("Si è verificato un errore durante l'invio delle richieste Durc.", "Richiedi Durc", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error, -1);

                    // When per-subject results exist, the overall outcome is downgraded to a
                    // warning and the detailed list is shown after the general error message.
                    if (esito.listaEsitiSoggetti.Count > 0)
                    {
                        esito.esito = EsitoOperazioneEnum.avviso;
                        esito.descrizione = "Si sono verificati errori durante l'invio di uno o più Pec.";

                        UcListaEsiti ucEsiti = new UcListaEsiti(formRef, OperazioniDisponibiliEnum.nonDefinito, this);
                        await ucEsiti.MostraEsiti(esito);
                    }
                }

                EffettuaDataBinding(true);
            }
        }

        /// <summary>
        /// Lists every supplier in the documents, whatever its Durc state. Only the first chosen
        /// entry is used. On ok, the payload is taken as a file path and passed to Process.Start;
        /// otherwise the outcome is shown in a message box.
        /// </summary>
        private async void cmdDownloadDurc_Click(object sender, EventArgs e)
        {
            CConfigurazioneProfiloCaronte profilo = AppCaronte.Session.settings.lstProfili.Where(x => x.nome == nomeProfiloFatture).FirstOrDefault();
            if (profilo == null)
            {
                CUtility.CaronteMessageBox("Non è stato possibile identificare per quale profilo utente richiedere i Durc.", "Richiedi Durc", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error, -1);
                return;
            }

            var fornitori = lstFatture.GroupBy(x => x.IdentificativoFornitore).Select(x => new CSelezionabileInElenco()
            {
                Codice = x.First().IdentificativoFornitore,
                Descrizione = x.First().NomeFornitore
            }).ToList();

            UcSceltaElementi<CSelezionabileInElenco> ucScelta = new UcSceltaElementi<CSelezionabileInElenco>(formRef, OperazioniDisponibiliEnum.nonDefinito, this);
            var scelta = await ucScelta.MostraForm(formRef.getForm(), fornitori, "Scegli il fornitore del quale scaricare il durc",false,true, "Scegli elementi");

            if (scelta == null || scelta.Count == 0)
            {
                return;
            }

            
            var gestDurc = new CGestioneDurc();

            CEsitoOperazione esitoGetFile = gestDurc.GetFileDurc(scelta[0].Codice);
            if (esitoGetFile.esito == EsitoOperazioneEnum.ok)
            {
                System.Diagnostics.Process.Start(esitoGetFile.datoAggiuntivo as string);
            }
            else
            {
                CUtility.CaronteMessageBox(esitoGetFile, 300);
            }
        }

        /// <summary>
        /// The empty BeginUpdate and EndUpdate pair makes the view refresh, so the filter from
        /// ConfiguraListView runs again with the new text.
        /// </summary>
        private void TxtRicerca_TextChanged(object sender, EventArgs e)
        {
            listViewDocumenti.BeginUpdate();
            listViewDocumenti.EndUpdate();
        }

        /// <summary>
        /// Rebinds the list while keeping the current checks.
        /// </summary>
        private void ChkMostraTutti_CheckStateChanged(object sender, EventArgs e)
        {
            EffettuaDataBinding(true);
        }

        /// <summary>
        /// Reads AttivaSelezione and SceltaUnicoElemento, so these must be set before MostraForm
        /// calls this method. It also installs the search filter and attaches the column, cell,
        /// check and double-click handlers.
        /// </summary>
        private void ConfiguraListView()
        {
            listViewDocumenti.ViewType = ListViewType.DetailsView;
            listViewDocumenti.FullRowSelect = true;
            listViewDocumenti.ShowCheckBoxes = false;
            if (AttivaSelezione)
            {
                listViewDocumenti.ShowCheckBoxes = true;
            }
            else
            {
                chkMostraTutti.Enabled = false;
            }

            listViewDocumenti.MultiSelect = false;
            if (!SceltaUnicoElemento)
            {
                listViewDocumenti.MultiSelect = true;
            }

            listViewDocumenti.ListViewElement.DataView.Filter = funzioneFiltroListView;

            this.listViewDocumenti.ColumnCreating += ListViewDocumenti_ColumnCreating;
            this.listViewDocumenti.CellFormatting += ListViewDocumenti_CellFormatting;
            listViewDocumenti.ItemCheckedChanging += ListViewDocumenti_ItemCheckedChanging;
            this.listViewDocumenti.CellCreating += ListViewDocumenti_CellCreating;
            listViewDocumenti.EnableColumnSort = true;
            listViewDocumenti.EnableSorting = true;
            listViewDocumenti.EnableFiltering = true;

            listViewDocumenti.ItemMouseDoubleClick += ListViewDocumenti_ItemMouseDoubleClick;
        }

        /// <summary>
        /// Gives the PDF column the button cell, but only for rows with a downloaded PDF path; rows
        /// without a path keep the default cell. Every other column gets a RegularCell. The
        /// IsCompatible overrides keep each kind of cell from being reused in the wrong column.
        /// </summary>
        private void ListViewDocumenti_CellCreating(object sender, ListViewCellElementCreatingEventArgs e)
        {
            DetailListViewDataCellElement data = e.CellElement as DetailListViewDataCellElement;
            if (data != null && data.Data.Name == "PercorsoFilePdfScaricato")
            {
                if (!String.IsNullOrEmpty((data.Row.DataBoundItem as CDatiFattura).PercorsoFilePdfScaricato))
                {
                    e.CellElement = new CustomDetailListViewDataCellElement(data.RowElement, e.CellElement.Data);
                }
            }
            else if (data != null && data.Data.Name != "PercorsoFilePdfScaricato")
            {
                e.CellElement = new RegularCell(data.RowElement, e.CellElement.Data);
            }
        }

        /// <summary>
        /// A double click toggles the row's check and also passes the row's XML path to
        /// CUtility.ApriEsploraRisorseSuFile.
        /// </summary>
        private void ListViewDocumenti_ItemMouseDoubleClick(object sender, ListViewItemEventArgs e)
        {
            e.Item.CheckState = e.Item.CheckState == ToggleState.On ? ToggleState.Off : ToggleState.On;
            var fattura = e.Item.DataBoundItem as CDatiFattura;
            if (fattura != null)
            {
                CUtility.ApriEsploraRisorseSuFile(fattura.PercorsoFileXmlScaricato, true);
            }
        }

        private void ListViewDocumenti_ItemCheckedChanging(object sender, ListViewItemCancelEventArgs e)
        {
        }

        /// <summary>
        /// Sets a header and width for each known field and hides every other column. A new
        /// property on CDatiFattura therefore stays out of view unless it is named here. The first
        /// branch that matches a field is the one applied.
        /// </summary>
        private void ListViewDocumenti_ColumnCreating(object sender, ListViewColumnCreatingEventArgs e)
        {
            if (e.Column.FieldName == "InfoDurc")
            {
                e.Column.HeaderText = "Stato Durc";
                e.Column.Width = 100.0F;
            }
            else if (e.Column.FieldName == "PercorsoFilePdfScaricato")
            {
                e.Column.HeaderText = "Pdf";
                e.Column.Width = 70.0F;
            }
            else if (e.Column.FieldName == "TipoDocumento")
            {
                e.Column.HeaderText = "Tipo documento";
                e.Column.Width = 80.0F;
            }
            else if (e.Column.FieldName == "NumeroFattura")
            {
                e.Column.HeaderText = "Numero documento";
                e.Column.Width = 100.0F;
            }
            else if (e.Column.FieldName == "DataEmissione")
            {
                e.Column.HeaderText = "Data emissione";
                e.Column.Width = 117.0F;
            }
            else if (e.Column.FieldName == "NomeFornitore")
            {
                e.Column.HeaderText = "Fornitore";
                e.Column.Width = 270.0F;
            }
            else if (e.Column.FieldName == "IdentificativoFornitore")
            {
                e.Column.HeaderText = "Id fornitore";
                e.Column.Width = 120.0F;
            }
            else if (e.Column.FieldName == "NomeCliente")
            {
                e.Column.HeaderText = "Cliente";
                e.Column.Width = 200.0F;
            }
            else if (e.Column.FieldName == "Imponibile")
            {
                e.Column.HeaderText = "Imponibile";
                e.Column.Width = 91.0F;
            }
            else if (e.Column.FieldName == "Imposta")
            {
                e.Column.HeaderText = "Imposta";
                e.Column.Width = 91.0F;
            }
            else if (e.Column.FieldName == "DataRicezione")
            {
                e.Column.HeaderText = "Data ricezione";
                e.Column.Width = 110.0F;
            }
            else if (e.Column.FieldName == "SdiFile")
            {
                e.Column.HeaderText = "Sdi file";
                e.Column.Width = 106.0F;
            }
            else if (e.Column.FieldName == "PercorsoFileXmlScaricato")
            {
                e.Column.HeaderText = "Percorso file xml";
                e.Column.Width = 400.0F;
            }
            else if (e.Column.FieldName == "PercorsoFilePdfScaricato")
            {
                e.Column.HeaderText = "Percorso file pdf";
                e.Column.Width = 400.0F;
            }
            else
            {
                e.Column.Visible = false;
            }

        }

        private void ListViewDocumenti_CellFormatting(object sender, ListViewCellFormattingEventArgs e)
        {
        }

        /// <summary>
        /// Fails only when selection is on, automatic insertion is off and nothing is checked.
        /// Example: AttivaSelezione true with 0 checked shows a message and returns false.
        /// tcsResult is then not set, so the control stays open.
        /// </summary>
        protected override bool Validazione(bool pSpostaInMultitab = true)
        {
            int itemSelezionati = listViewDocumenti.CheckedItems.Count;

            if (AttivaSelezione && !AutoInserimentoSeVuoti && itemSelezionati == 0)
            {
                CUtility.CaronteMessageBox("Seleziona almeno un documento per il quale eseguire l'operazione.", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }


            return true;
        }

        /// <summary>
        /// Records that save, not verify, confirmed the control, then closes with OK if validation
        /// passes. The null-conditional call does nothing when tcsResult is null.
        /// </summary>
        private void cmdSalva_Click(object sender, EventArgs e)
        {
            MostraBottoneVerifica = false;
            if (Validazione())
            {
                tcsResult?.SetResult(System.Windows.Forms.DialogResult.OK);
            }
        }

        private void cmdAnnulla_Click(object sender, EventArgs e)
        {
            tcsResult?.SetResult(System.Windows.Forms.DialogResult.Cancel);
        }

        /// <summary>
        /// The button Tag holds the toggle state. The first click turns null into false and then
        /// true, and checks all rows; the next click unchecks them. The Tag does not follow checks
        /// changed by hand.
        /// </summary>
        private void CmdSelTutti_Click(object sender, EventArgs e)
        {
            if (cmdSelTutti.Tag == null) { cmdSelTutti.Tag = false; }
            cmdSelTutti.Tag = !(bool)cmdSelTutti.Tag;
            SelezionaDeselezionaTutti((bool)cmdSelTutti.Tag);
        }

        /// <summary>
        /// Also empties the saved selection, so the next rebind restores only what is checked in
        /// the view at that point.
        /// </summary>
        public void SelezionaDeselezionaTutti(bool pSeleziona)
        {
            _listaSelezionati.Clear();
            if (pSeleziona)
            {
                listViewDocumenti.CheckAllItems();
            }
            else
            {
                listViewDocumenti.UncheckAllItems();
            }

        }

        private void OrdinaPerNome()
        {
        }

        /// <summary>
        /// Stores the base title, copies it to the control text and the label, then appends the row
        /// count.
        /// </summary>
        private void ImpostaTitolo(string pTitolo)
        {
            Titolo = pTitolo;
            this.Text = Titolo;
            lblTitolo.Text = this.Text;
            AggiornaTitolo();
        }

        /// <summary>
        /// Example: base title "Elenco documenti" with 12 rows gives "Elenco documenti (12)". With
        /// zero rows the text is left as it was.
        /// </summary>
        private void AggiornaTitolo()
        {
            int count = listViewDocumenti.Items.Count;

            if (count > 0)
            {
                this.Text = Titolo + " (" + count.ToString() + ")";
                lblTitolo.Text = this.Text;
            }
        }

        private void cmdNuovo_Click(object sender, EventArgs e)
        {

        }
        private async void cmdElimina_Click(object sender, EventArgs e)
        {
            await Task.CompletedTask;

        }

        private void cmdIncollaDaExcel_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Same as save, but records that verify confirmed the control. MostraForm returns the same
        /// checked list either way.
        /// </summary>
        private void cmdVerifica_Click(object sender, EventArgs e)
        {
            MostraBottoneVerifica = true;
            if (Validazione())
            {
                tcsResult?.SetResult(System.Windows.Forms.DialogResult.OK);
            }

        }

        /// <summary>
        /// Works only when CIstanzaScraping.modalitaDebug is set. It builds one Columns.Add line
        /// per column with that column's header and current width and shows the text in a message
        /// box.
        /// </summary>
        private void dimensioniColonneToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!CIstanzaScraping.modalitaDebug)
            {
                return;
            }

            string testo = "";
            foreach (var column in listViewDocumenti.Columns)
            {
                testo += String.Format("{0}.Columns.Add(\"{1}\",{2},HorizontalAlignment.Left);\n\r", listViewDocumenti.Name, column.HeaderText, column.Width);
            }

            CUtility.CaronteMessageBox(testo, "Codice per dimensioni colonne", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
        }

        /// <summary>
        /// Opens the PDF of the current row with its associated program. It warns when the path is
        /// empty and does nothing when there is no current row.
        /// </summary>
        private void apriPdfToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var fattura = listViewDocumenti.CurrentItem?.DataBoundItem as CDatiFattura;

            if (fattura != null)
            {
                if (String.IsNullOrEmpty(fattura.PercorsoFilePdfScaricato))
                {
                    CUtility.CaronteMessageBox("Il file pdf non è presente", "Apri pdf", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                    return;
                }

                CUtility.ApriFileConProgrammaAssociato(fattura.PercorsoFilePdfScaricato);
            }
        }

        /// <summary>
        /// Moves the column bound to pNomeCampo to position pOrdine and increases pOrdine only when
        /// the column exists.
        /// </summary>
        private void SpostaColonna(string pNomeCampo, ref int pOrdine)
        {
            ListViewDetailColumn ordinabile = null;
            ordinabile = listViewDocumenti.Columns.Where(c => c.FieldName == pNomeCampo).FirstOrDefault();
            if (ordinabile != null)
            {
                listViewDocumenti.Columns.Move(listViewDocumenti.Columns.IndexOf(ordinabile), pOrdine);
                pOrdine += 1;
            }
        }

        #region Dispose

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Cell for the PDF column that holds a RadButtonElement. Synchronize binds the button to
        /// the document of the row the cell currently shows.
        /// </summary>
        public class CustomDetailListViewDataCellElement : DetailListViewDataCellElement
        {
            private RadButtonElement button;
            /// <summary>
            /// Keeps the delegate last attached to the button so it can be removed when the cell is
            /// synchronized again.
            /// </summary>
            EventHandler _operazioneEventHandler;

            public CustomDetailListViewDataCellElement(DetailListViewVisualItem owner, ListViewDetailColumn column) : base(owner, column)
            {
            }

            /// <summary>
            /// The button is created once per cell element and reused for every row the cell shows.
            /// </summary>
            protected override void CreateChildElements()
            {
                base.CreateChildElements();

                button = new RadButtonElement();
                this.Children.Add(button);
            }

            /// <summary>
            /// Takes its theme styling from the header cell type instead of a normal data cell.
            /// </summary>
            protected override Type ThemeEffectiveType
            {
                get { return typeof(DetailListViewHeaderCellElement); }
            }

            /// <summary>
            /// Clears the cell text so only the button appears. When a PDF path exists, the old
            /// handler is removed before the new one is added. This keeps exactly one click
            /// handler, bound to the current row's document.
            /// </summary>
            public override void Synchronize()
            {
                base.Synchronize();

                this.Text = "";

                var fattura = this.Row.DataBoundItem as CDatiFattura;

                if (!String.IsNullOrEmpty(fattura.PercorsoFilePdfScaricato))
                {
                    button.Text = "Pdf...";
                    button.Image = null;
                    button.Visibility = ElementVisibility.Visible;
                    AssegnaRimuoviEventHandler(false, fattura);
                    AssegnaRimuoviEventHandler(true, fattura);
                }
                else
                {
                    // A cell reused for a row without a PDF hides the button and drops the other row's handler.
                    button.Visibility = ElementVisibility.Collapsed;
                    AssegnaRimuoviEventHandler(false, fattura);
                }
            }


            /// <summary>
            /// Attaching creates a new closure over pFattura and stores it in
            /// _operazioneEventHandler. Removing uses that stored delegate, because an
            /// identical-looking new lambda would not match it.
            /// </summary>
            private void AssegnaRimuoviEventHandler(bool assegna, CDatiFattura pFattura)
            {
                if (assegna)
                {
                    button.Click += (_operazioneEventHandler = (object sender, EventArgs e) => { operazione_Click(sender, e, pFattura); });
                }
                else
                {
                    button.Click -= _operazioneEventHandler;
                }
            }
            /// <summary>
            /// Opens the PDF of the document captured when the handler was attached.
            /// </summary>
            private async void operazione_Click(object sender, EventArgs e, CDatiFattura pFattura)
            {
                await Task.CompletedTask;

                CUtility.ApriFileConProgrammaAssociato(pFattura.PercorsoFilePdfScaricato);
            }


            /// <summary>
            /// Accepts only the PDF column and then applies the base check, so the view never moves
            /// this cell into another column.
            /// </summary>
            public override bool IsCompatible(ListViewDetailColumn data, object context)
            {
                if (data.Name != "PercorsoFilePdfScaricato")
                {
                    return false;
                }

                return base.IsCompatible(data, context);
            }

        }

        /// <summary>
        /// Plain data cell used for every column except the PDF column. It shares the header-cell
        /// theme type with the button cell.
        /// </summary>
        public class RegularCell : DetailListViewDataCellElement
        {
            public RegularCell(DetailListViewVisualItem owner, ListViewDetailColumn column)
                 : base(owner, column)
            {
            }

            protected override Type ThemeEffectiveType
            {
                get { return typeof(DetailListViewHeaderCellElement); }
            }

            /// <summary>
            /// The reverse of the button cell's rule: compatible with any column except the PDF
            /// column.
            /// </summary>
            public override bool IsCompatible(ListViewDetailColumn data, object context)
            {
                if (data.Name != "PercorsoFilePdfScaricato")
                {
                    return true;
                }

                return false;
            }
        }
        #endregion
    }
}
