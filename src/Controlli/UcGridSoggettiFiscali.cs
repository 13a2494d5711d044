// Placeholder declarations generated from the build's missing symbols; each issue replaces its own with working code.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Forms;
using GecoWebScraping.Classi;
using TestScrapingLauncher.Classi;
using TestScrapingLauncher.Classi.Interfacce;
using TestScrapingLauncher.Controlli;

namespace TestScrapingLauncher.Controlli
{
    public partial class UcGridSoggettiFiscali : UserControl
    {
        public List<CConfigurazioneProfiloCaronte> listaProfili { get; set; } = new List<CConfigurazioneProfiloCaronte>();
        public bool ConsentiModificaSoggettiFiscali { get; set; }
        public bool MostraAncheRappresentanteLegale { get; set; }
        public bool DisattivaControlloServizi { get; set; }
        public bool AutoInserimentoSeVuoti { get; set; }
        public bool AttivaSelezione { get; set; }
        public bool DoppioClickApreSoggetto { get; set; }
        public void ImpostaPadre(IFrmPrincipale pForm, OperazioniDisponibiliEnum pOperazione, object pPadre) => throw new NotImplementedException();
        public void NascondiTitolo() => throw new NotImplementedException();
        public Task Inizializza() => throw new NotImplementedException();
    }
}
