/*
 * A user control that reports the outcome of an operation. It shows an icon and title picked from
 * the overall result, the result's description, and a read-only grid with one row per subject
 * outcome. MostraEsiti stores the outcome, builds the grid columns, binds the data and then awaits
 * ShowIntoPanelAsync on the host form's rendering zone. The save button, once Validazione passes,
 * sets OK on the inherited tcsResult. Cells are styled per column in CellFormatting. The file
 * column's button opens the row's file, and the export button writes the grid to an xlsx file.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using GecoWebScraping.Classi;
using Telerik.WinControls;
using Telerik.WinControls.Export;
using Telerik.WinControls.UI;
using TestScrapingLauncher.Classi;
using TestScrapingLauncher.Classi.Interfacce;
using TestScrapingLauncher.Controlli;
using TestScrapingLauncher.Properties;

namespace TestScrapingLauncher
{
    public partial class UcListaEsiti : UcBase
    {
        /// <summary>
        /// Default title. ImpostaTitolo applies it at start-up to the control text and the title
        /// label, and EffettuaDataBinding later overwrites the label.
        /// </summary>
        public string Titolo { get; set; } = "Mostra risultato";
        /// <summary>
        /// Outcome being shown. It is null until MostraEsiti assigns it, and EffettuaDataBinding
        /// reads it.
        /// </summary>
        private CEsitoOperazione _esito;

        /// <summary>
        /// Set only by the parameterized constructor; the parameterless one leaves the enum
        /// default.
        /// </summary>
        private OperazioniDisponibiliEnum _operazione { get; set; }

        private System.ComponentModel.IContainer components;
        private ContextMenuStrip contextMenuStrip;
        private ToolStripMenuItem dimensioniColonneToolStripMenuItem;
        private ToolStripMenuItem downloadDurcToolStripMenuItem;
        private TableLayoutPanel tlpPrincipale;
        private TableLayoutPanel tlpAlto;
        private RadPictureBox picIconaOperazione;
        private RadLabel lblTitolo;
        private RadLabel lblDescrizioneEsito;
        private RadPanel radPanel2;
        private RadGridView grdEsiti;
        private TableLayoutPanel tlpSotto;
        private RadButton cmdEsporta;
        private RadButton cmdSalva;

        /// <summary>
        /// Hands the host form, operation and parent to the base control, then builds the UI.
        /// </summary>
        public UcListaEsiti(IFrmPrincipale pForm, OperazioniDisponibiliEnum pOperazione, object pPadre)
            : base(pForm, pOperazione, pPadre)
        {
            _operazione = pOperazione;
            Inizializzazioni();
        }

        /// <summary>
        /// Shared by both constructors. InitializeComponent must run first because every later line
        /// touches designer-created controls.
        /// </summary>
        private void Inizializzazioni()
        {
            InitializeComponent();
            ImpostaTitolo(Titolo);
            this.cmdSalva.DialogResult = DialogResult.OK;
            this.cmdEsporta.Click += CmdEsporta_Click;
            this.lblDescrizioneEsito.AutoSize = true;
            // A MaximumSize height of 0 caps only the width, so AutoSize grows the label downward
            // and long text wraps. The panel width is read once here, so later resizes are not
            // followed.
            this.lblDescrizioneEsito.MaximumSize = new Size(this.tlpPrincipale.Width, 0);
            this.lblTitolo.AutoSize = true;
            this.lblTitolo.MaximumSize = new Size(this.tlpPrincipale.Width, 0);
            this.lblTitolo.TextAlignment = ContentAlignment.MiddleLeft;
            // Removing before adding keeps exactly one subscription, even if the handler was
            // already attached.
            this.cmdSalva.Click -= cmdSalva_Click;
            this.cmdSalva.Click += cmdSalva_Click;
        }

        /// <summary>
        /// Exports the whole grid to the chosen .xlsx path. Cancelling the dialog does nothing.
        /// </summary>
        private void CmdEsporta_Click(object sender, EventArgs e)
        {
            using SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = "Excel files (*.xlsx)|*.xlsx";
            saveFileDialog.Title = "Salva un file Excel";

            // Mostra la finestra di dialogo per salvare il file
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                // Ottiene il percorso selezionato dall'utente
                string filePath = saveFileDialog.FileName;

                // Crea l'oggetto di esportazione
                GridViewSpreadExport exporter = new GridViewSpreadExport(this.grdEsiti);

                // Crea un renderer per il formato desiderato (es. Excel)
                SpreadExportRenderer renderer = new SpreadExportRenderer();

                // Esporta il file nel percorso selezionato
                exporter.RunExport(filePath, renderer);

                // Reached only after RunExport returns, so a failed export never shows this
                // message.
                MessageBox.Show("Esportazione completata con successo!", "Salvataggio file", MessageBoxButtons.OK, MessageBoxIcon.Information);

                // CaronteMessageBox returns true on Yes. The /select, switch opens the folder with
                // the file highlighted, and the quotes keep paths with spaces intact.
                bool conferma = CUtility.CaronteMessageBox("Vuoi aprire la cartella con il file?", "Apri file", MessageBoxButtons.YesNo, MessageBoxIcon.Information);
                if (conferma)
                {
                    // Apri la cartella con il file esportato selezionato
                    System.Diagnostics.Process.Start("explorer.exe", $"/select,\"{filePath}\"");
                }
            }
        }

        /// <summary>
        /// Passes nothing to the base and leaves the operation unset.
        /// </summary>
        public UcListaEsiti()
        {
            Inizializzazioni();
        }

        /// <summary>
        /// Columns must exist, with their field names, before the DataSource is set, so the grid
        /// binds to them rather than to columns of its own.
        /// </summary>
        public async Task<DialogResult> MostraEsiti(CEsitoOperazione pEsito)
        {
            _esito = pEsito;
            ConfiguraListView();
            EffettuaDataBinding();

            return await ShowIntoPanelAsync(formRef.RenderingZone);
        }

        private void EffettuaDataBinding()
        {

            this.lblDescrizioneEsito.Text = _esito.descrizione;

            // Any value not listed here leaves the icon unchanged and keeps the title set by
            // ImpostaTitolo.
            switch (_esito.esito)
            {
                case EsitoOperazioneEnum.NonDefinito:
                    this.picIconaOperazione.Image = Resources.icons8_question_64;
                    this.lblTitolo.Text = "Non definito";
                    break;
                case EsitoOperazioneEnum.OK:
                    this.picIconaOperazione.Image = Resources.icons8_ok_64__1_;
                    this.lblTitolo.Text = "Operazione completata con successo";
                    break;
                case EsitoOperazioneEnum.AVVISI:
                    this.picIconaOperazione.Image = Resources.icons8_warning_64;
                    this.lblTitolo.Text = "Operazione completata con avvisi";
                    break;
                case EsitoOperazioneEnum.ERRORI:
                    this.picIconaOperazione.Image = Resources.icons8_error_64;
                    this.lblTitolo.Text = $"Operazione completata con errori";
                    break;
            }

            // Clearing first forces a full rebind even when the same list instance is assigned
            // again.
            this.grdEsiti.DataSource = null;
            this.grdEsiti.DataSource = _esito.listaEsitiSoggetti;
            this.grdEsiti.BestFitColumns();
            // Counts are appended only for a non-empty list. For example, 5 rows with 3 OK, 1
            // AVVISI and 1 ERRORI give "( 5 esiti di cui: 3 OK, 1 Avvisi, 1 Errori)". NonDefinito
            // rows count only in the total, so the three figures can sum to less.
            if (_esito.listaEsitiSoggetti != null && _esito.listaEsitiSoggetti.Count > 0)
            {
                int ic_errori = _esito.listaEsitiSoggetti.Count(x => x.esito == EsitoOperazioneEnum.ERRORI);
                int ic_avvisi = _esito.listaEsitiSoggetti.Count(x => x.esito == EsitoOperazioneEnum.AVVISI);
                int ic_ok = _esito.listaEsitiSoggetti.Count(x => x.esito == EsitoOperazioneEnum.OK);
                int ic_totali = _esito.listaEsitiSoggetti.Count;


                this.lblTitolo.Text += "\n\r" + $"( {ic_totali} esiti di cui: {ic_ok} OK, {ic_avvisi} Avvisi, {ic_errori} Errori)";
            }
        }

        protected override void AfterShown()
        {
        }

        /// <summary>
        /// Makes the grid read-only and ungrouped, with Fill sizing and rows that grow with wrapped
        /// text. Each column is declared by hand and bound by field name.
        /// </summary>
        private void ConfiguraListView()
        {
            this.grdEsiti.AllowAddNewRow = false;
            this.grdEsiti.AllowDeleteRow = false;
            this.grdEsiti.AllowEditRow = false;
            this.grdEsiti.EnableGrouping = false;

            this.grdEsiti.AutoSizeRows = true;
            this.grdEsiti.AutoSizeColumnsMode = GridViewAutoSizeColumnsMode.Fill;

            GridViewTextBoxColumn column = null;

            column = new GridViewTextBoxColumn("id");
            column.HeaderText = "#";
            column.Width = 80;
            // The bitwise step clears the HeaderCells flag from AllCells, so best-fit sizes this
            // column by its cells and not by its header.
            column.AutoSizeMode = BestFitColumnMode.AllCells & ~BestFitColumnMode.HeaderCells;
            this.grdEsiti.Columns.Add(column);


            // Bound but hidden, so the value stays in the row without being shown.
            column = new GridViewTextBoxColumn("DataOraCreazione");
            column.HeaderText = "";
            column.Width = 80;
            column.IsVisible = false;
            column.AutoSizeMode = BestFitColumnMode.AllCells & ~BestFitColumnMode.HeaderCells;
            this.grdEsiti.Columns.Add(column);

            // A text column whose cells get an image in CellFormatting instead of text.
            column = new GridViewTextBoxColumn("icona");
            column.HeaderText = "";
            column.Width = 40;
            column.AutoSizeMode = BestFitColumnMode.AllCells & ~BestFitColumnMode.HeaderCells;
            this.grdEsiti.Columns.Add(column);

            column = new GridViewTextBoxColumn("esito");
            column.HeaderText = "Esito";
            column.Width = 100;
            column.AutoSizeMode = BestFitColumnMode.SummaryRowCells;
            this.grdEsiti.Columns.Add(column);

            column = new GridViewTextBoxColumn("identificativoSoggetto");
            column.HeaderText = "Soggetto";
            column.Width = 150;
            column.AutoSizeMode = BestFitColumnMode.SummaryRowCells;
            this.grdEsiti.Columns.Add(column);

            column = new GridViewTextBoxColumn("codiceErrore");
            column.HeaderText = "Codice errore";
            column.Width = 150;
            column.AutoSizeMode = BestFitColumnMode.SummaryRowCells;
            this.grdEsiti.Columns.Add(column);

            column = new GridViewTextBoxColumn("descrizione");
            column.HeaderText = "Descrizione";
            column.Width = 400;
            column.AutoSizeMode = BestFitColumnMode.FilterCells;
            this.grdEsiti.Columns.Add(column);

            // Each cell holds a button. CellFormatting sets its label and visibility, and
            // CommandCellClick opens the file.
            GridViewCommandColumn btnColumn = new GridViewCommandColumn("percorsoFile");
            btnColumn.HeaderText = "File";
            btnColumn.Width = 80;
            btnColumn.ImageAlignment = ContentAlignment.MiddleLeft;
            btnColumn.TextAlignment = ContentAlignment.MiddleRight;
            btnColumn.AutoSizeMode = BestFitColumnMode.HeaderCells;
            this.grdEsiti.Columns.Add(btnColumn);



            this.grdEsiti.CellFormatting += GrdEsiti_CellFormatting;
            this.grdEsiti.CommandCellClick += GrdEsiti_CommandCellClick;
        }

        /// <summary>
        /// Cell elements are reused across rows and columns, so anything set for one column must be
        /// undone for the others. That is why the image is cleared up front and local style values
        /// are reset at the end.
        /// </summary>
        private void GrdEsiti_CellFormatting(object sender, CellFormattingEventArgs e)
        {
            e.CellElement.TextWrap = true;
            GridCellElement cell = e.CellElement;
            if (cell == null)
                return;

            CEsitoSoggetto oggetto = e.Row.DataBoundItem as CEsitoSoggetto;

            cell.Image = null;
            if (e.Column.FieldName == "descrizione")
            {
                cell.TextWrap = true;
                // The tooltip carries the full description, split by CUtility.SuddividiInParole
                // with a limit of 100 and a space separator.
                cell.ToolTipText = CUtility.SuddividiInParole(oggetto.descrizione, 100, " ");
                cell.AutoToolTip = true;
                return;
            }

            if (e.Column.FieldName == "icona")
            {
                cell.Image = CComuniStatiche.getIconaDaEsitoSoggetto(oggetto, 24, 24);
                cell.ToolTipText = oggetto.esito.ToString();
                return;
            }
            if (e.Column.FieldName == "codiceErrore")
            {
                // NESSUNO shows as a blank cell; every other code keeps its default text.
                if (oggetto.codiceErrore == TipoErroreEnum.NESSUNO)
                {
                    cell.Text = "";
                }
                return;
            }
            if (e.Column.FieldName == "percorsoFile")
            {
                // The first child of a command cell is its button element. The tooltip is set
                // before the empty check and stays hidden along with the button.
                RadButtonElement btnApriFile = (RadButtonElement)e.CellElement.Children[0];
                e.CellElement.Padding = new Padding(5);
                btnApriFile.Text = "Apri file...";
                btnApriFile.Image = Resources.icons8_file_24;
                btnApriFile.ToolTipText = $"Contiene riferimento al file:\n\n'{oggetto.percorsoFile}'";

                if (string.IsNullOrEmpty(oggetto.percorsoFile))
                {
                    btnApriFile.Visibility = ElementVisibility.Collapsed;
                    return;
                }

                // Visibility is restored explicitly because a reused element may have been
                // collapsed for an earlier row.
                btnApriFile.Visibility = ElementVisibility.Visible;

                return;
            }
            // Columns without special handling drop any local colours or font left on a reused
            // element.
            e.CellElement.ResetValue(LightVisualElement.NumberOfColorsProperty, Telerik.WinControls.ValueResetFlags.Local);
            e.CellElement.ResetValue(VisualElement.BackColorProperty, Telerik.WinControls.ValueResetFlags.Local);
            e.CellElement.ResetValue(VisualElement.ForeColorProperty, Telerik.WinControls.ValueResetFlags.Local);
            e.CellElement.ResetValue(LightVisualElement.BorderColorProperty, Telerik.WinControls.ValueResetFlags.Local);
            e.CellElement.ResetValue(VisualElement.FontProperty, Telerik.WinControls.ValueResetFlags.Local);
        }

        /// <summary>
        /// Fires only for the command column. Rows without a file path are ignored, which matches
        /// the button being collapsed.
        /// </summary>
        private void GrdEsiti_CommandCellClick(object sender, GridViewCellEventArgs e)
        {
            CEsitoSoggetto oggetto = e.Row.DataBoundItem as CEsitoSoggetto;
            if (oggetto == null)
                return;

            if (!string.IsNullOrEmpty(oggetto.percorsoFile))
            {
                CUtility.ApriFileConProgrammaAssociato(oggetto.percorsoFile);
            }
        }

        /// <summary>
        /// Always passes, so the save button always completes the result.
        /// </summary>
        protected override bool Validazione(bool pSpostaInMultitab = true)
        {
            return true;
        }

        /// <summary>
        /// When tcsResult is null, the null-conditional call makes the click do nothing.
        /// </summary>
        private void cmdSalva_Click(object sender, EventArgs e)
        {
            if (this.Validazione(true) == true)
            {
                tcsResult?.SetResult(DialogResult.OK);
            }
        }
        /// <summary>
        /// Keeps the property, the control text and the title label in step.
        /// </summary>
        private void ImpostaTitolo(string pTitolo)
        {
            this.Titolo = pTitolo;
            this.Text = Titolo;
            this.lblTitolo.Text = this.Text;
        }

        /// <summary>
        /// Disposes the designer container when one exists, then lets the base release its own
        /// resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
