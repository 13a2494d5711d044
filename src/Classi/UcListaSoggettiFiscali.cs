// Placeholder declarations generated from the build's missing symbols; each issue replaces its own with working code.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using GecoWebScraping.Classi;
using TestScrapingLauncher.Classi;
using TestScrapingLauncher.Classi.Interfacce;
using TestScrapingLauncher.Controlli;

namespace TestScrapingLauncher.Classi
{
    public partial class UcListaSoggettiFiscali : UcBase
    {
        public UcListaSoggettiFiscali(IFrmPrincipale pForm, OperazioniDisponibiliEnum pOperazione, object pPadre) { }
        public List<CConfigurazioneProfiloCaronte> listaProfili { get; set; } = new List<CConfigurazioneProfiloCaronte>();
        public bool AttivaSelezione { get; set; }
        public bool MostraSoloUltimiAggiunti { get; set; }
        public bool ConsentiModificaSoggettiFiscali { get; set; }
        public bool MostraAncheRappresentanteLegale { get; set; }
        public bool DisattivaControlloServizi { get; set; }
        public bool AutoInserimentoSeVuoti { get; set; }
        public bool DoppioClickApreSoggetto { get; set; }
        public bool AbilitaVerifica { get; set; }
        public bool DisabilitaCondominiSenzaLicenza { get; set; }
        public bool AbilitaIncollaDaExcel { get; set; }
        public bool SceltaUnicoElemento { get; set; }
        public List<string> listaCFSoggettiDaPreSelezionare { get; set; } = new List<string>();
        public bool Verifica { get; set; }
        public Task<List<CSoggettoFiscale>> MostraForm() => throw new NotImplementedException();
    }
}
