// Placeholder declarations generated from the build's missing symbols; each issue replaces its own with working code.
using System;
using System.Threading.Tasks;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using GecoWebScraping.Classi;
using TestScrapingLauncher.Classi.Interfacce;
using TestScrapingLauncher.Controlli;

namespace TestScrapingLauncher.Controlli
{
    public partial class UcBase : UserControl
    {
        public UcBase() { }
        public UcBase(IFrmPrincipale pForm, OperazioniDisponibiliEnum pOperazione, object pPadre) { }
        protected IFrmPrincipale formRef { get; set; }
        protected TaskCompletionSource<DialogResult> tcsResult { get; set; }
        public bool Modale { get; set; }
        protected Task<DialogResult> ShowIntoPanelAsync(RadPanel pRenderingZone) => throw new NotImplementedException();
        protected Control GetHelpButton() => throw new NotImplementedException();
        protected void ConfiguraComboComuni(ComboBox pCombo, Action<string, string, string> pOnComuneSelezionato) => throw new NotImplementedException();
        protected void ComunicaAscicaAvanzamentoOperazione(string pMessaggio, EsitoOperazioneEnum pEsito) => throw new NotImplementedException();
        protected void PersonalizzaStileBottone(RadButton pBottone) => throw new NotImplementedException();
        protected virtual void ApplicaTemaGrafico() => throw new NotImplementedException();
        protected virtual void BeforeShown() => throw new NotImplementedException();
        protected virtual void AfterShown() => throw new NotImplementedException();
        protected virtual bool Closing() => throw new NotImplementedException();
        protected virtual bool Validazione(bool pSpostaInMultitab = true) => throw new NotImplementedException();
        protected virtual void HelpClick() => throw new NotImplementedException();
    }
}
