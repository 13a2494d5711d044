/*
 * Lays out a title, a checkbox list bound to the caller's CServizio list, and send/cancel buttons;
 * Mostra pre-ticks the enabled services and waits for tcsResult. The send button collects the
 * ticked services, runs InviaOrdine under a progress form and reports the answer in a message box.
 * It completes with OK only on success, so after an error the user can retry or cancel.
 * InviaOrdine posts the profile's licence code and password with the comma-separated service codes
 * and turns any exception into an error outcome.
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
using TestScrapingLauncher.Classi.API;
using TestScrapingLauncher.Classi.Interfacce;
using TestScrapingLauncher.Controlli;

namespace TestScrapingLauncher.Classi
{
    /// <summary>
    /// Seconda parte dell'acquisto: riepiloga i servizi da ordinare per il profilo e invia la richiesta
    /// d'ordine al crm, che risponde con lo stato dell'ordine (l'attivazione avviene solo a pagamento).
    /// </summary>
    public class UcOrdinaServizio : UcBase
    {
        /// <summary>
        /// Set by Mostra; InviaOrdine reads the licence credentials from it.
        /// </summary>
        private CConfigurazioneProfiloCaronte _profilo;

        private RadLabel lblTitolo;
        private RadListView listViewServizi;
        private FlowLayoutPanel flowBottoni;
        private RadButton cmdInviaOrdine;
        private RadButton cmdAnnulla;

        public UcOrdinaServizio(IFrmPrincipale pForm, OperazioniDisponibiliEnum pOperazione, object pPadre) : base(pForm, pOperazione, pPadre)
        {
            lblTitolo = new RadLabel() { Name = "lblTitolo", Dock = DockStyle.Top, Height = 48, Font = new Font(this.Font.FontFamily, 12F, FontStyle.Bold) };
            listViewServizi = new RadListView() { Name = "listViewServizi", Dock = DockStyle.Fill, ViewType = ListViewType.DetailsView, ShowCheckBoxes = true, FullRowSelect = true };
            cmdInviaOrdine = new RadButton() { Name = "cmdInviaOrdine", Text = "Invia richiesta d'ordine", Width = 180 };
            cmdAnnulla = new RadButton() { Name = "cmdAnnulla", Text = "Annulla", Width = 120 };
            flowBottoni = new FlowLayoutPanel() { Name = "flowBottoni", Dock = DockStyle.Bottom, Height = 40, FlowDirection = FlowDirection.RightToLeft };
            flowBottoni.Controls.AddRange(new Control[] { cmdInviaOrdine, cmdAnnulla });
            // Added before the buttons and title, so it is laid out last and fills the remaining
            // space.
            this.Controls.Add(listViewServizi);
            this.Controls.Add(flowBottoni);
            this.Controls.Add(lblTitolo);
            this.BackColor = CIstanzaScraping.colorePrincipaleInterfacciaUI;

            listViewServizi.ColumnCreating += ListViewServizi_ColumnCreating;
            cmdInviaOrdine.Click += CmdInviaOrdine_Click;
            cmdAnnulla.Click += (sender, e) => tcsResult?.TrySetResult(DialogResult.Cancel);
        }

        /// <summary>
        /// Shows pServizi (those with abilitato ticked) and completes when the order is sent or the
        /// user cancels. pPadre is not used.
        /// </summary>
        public async Task Mostra(CConfigurazioneProfiloCaronte pProfilo, List<CServizio> pServizi, object pPadre)
        {
            _profilo = pProfilo;
            lblTitolo.Text = $"Servizi da ordinare per il profilo '{pProfilo.nome}'";
            listViewServizi.DataSource = pServizi;
            foreach (ListViewDataItem item in listViewServizi.Items)
            {
                // Only items whose abilitato is exactly true start ticked; later ticks are not
                // written back to abilitato.
                if ((item.DataBoundItem as CServizio)?.abilitato == true) item.CheckState = ToggleState.On;
            }
            // The dialog result is discarded, so the caller learns neither what was ordered nor
            // whether the order was sent.
            await ShowIntoPanelAsync(formRef.RenderingZone);
        }

        /// <summary>
        /// Sends the order of the ticked services for the profile's licence and shows the CRM's answer.
        /// </summary>
        private async Task<CEsitoOperazione> InviaOrdine(List<CServizio> pServizi)
        {
            // Unless an exception is thrown, the outcome stays a success and the contents of the
            // service's answer become its description.
            CEsitoOperazione esito = new CEsitoOperazione(EsitoOperazioneEnum.ok, TipoErroreEnum.nessuno);
            try
            {
                CRichiestaWebService w = new CRichiestaWebService("/api/ordina_servizi.php");
                // Example: ticked services with codes S1 and S2 are sent as servizi=S1,S2,
                // together with the profile's licence code and password.
                w.AggiungiParametro("cod_cliente", _profilo.codice_licenza, TipoParametroEnum.normale)
                    .AggiungiParametro("pwd", _profilo.password_licenza, TipoParametroEnum.normale)
                    .AggiungiParametro("servizi", string.Join(",", pServizi.Select(x => x.codice)), TipoParametroEnum.normale);
                // In debug mode the parameters are shown before the request is posted.
                if (CIstanzaScraping.modalitaDebug) w.MostraParametri();
                string risposta = await w.PostAsync();
                esito.descrizione = w.DeserializzaRispostaAPI(risposta).contents;
            }
            catch (Exception ex)
            {
                // Any failure in building, posting or reading the answer becomes an error outcome
                // labelled with the step name.
                esito.AssegnaEsitoDaEccezione(ex, "Invio richiesta d'ordine");
            }
            return esito;
        }

        private async void CmdInviaOrdine_Click(object sender, EventArgs e)
        {
            // Reads the ticks from the list items, not from the bound objects.
            var servizi = listViewServizi.Items.Where(x => x.CheckState == ToggleState.On).Select(x => (CServizio)x.DataBoundItem).ToList();
            if (servizi.Count == 0)
            {
                CUtility.CaronteMessageBox("Seleziona almeno un servizio da ordinare.", "Ordina servizi", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // InviaOrdine runs under the progress form, which passes back its outcome.
            var esito = await FrmProgress.MostraForm("Ordina servizi", "Invio richiesta d'ordine...", formRef.getForm(), () => InviaOrdine(servizi));
            CUtility.CaronteMessageBox(esito.IsOk ? esito.descrizione : "Errore durante l'invio della richiesta d'ordine: " + esito.descrizione, "Ordina servizi",
                MessageBoxButtons.OK, esito.IsOk ? MessageBoxIcon.Information : MessageBoxIcon.Error);
            // After a failure the control stays open, so the order can be sent again or cancelled.
            if (esito.IsOk) tcsResult?.TrySetResult(DialogResult.OK);
        }

        private void ListViewServizi_ColumnCreating(object sender, ListViewColumnCreatingEventArgs e)
        {
            // Only the code and name columns are visible; abilitato and the other properties are
            // hidden.
            if (e.Column.FieldName == nameof(CServizio.codice))
            {
                e.Column.HeaderText = "Codice";
                e.Column.Width = 100;
            }
            else if (e.Column.FieldName == nameof(CServizio.nome))
            {
                e.Column.HeaderText = "Servizio";
                e.Column.Width = 400;
            }
            else
            {
                e.Column.Visible = false;
            }
        }
    }
}
