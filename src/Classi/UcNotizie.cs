// Placeholder declarations generated from the build's missing symbols; each issue replaces its own with working code.
using System;
using System.Threading.Tasks;
using GecoWebScraping.Classi;
using TestScrapingLauncher.Classi;
using TestScrapingLauncher.Classi.Interfacce;
using TestScrapingLauncher.Controlli;

namespace TestScrapingLauncher.Classi
{
    public partial class UcNotizie : UcBase
    {
        public UcNotizie(IFrmPrincipale pForm, OperazioniDisponibiliEnum pOperazione, object pPadre) { }
        public bool NascondiChiudi { get; set; }
        public Task MostraForm(string pUrl, CConfigurazioneProfiloCaronte pProfilo, OperazioniDisponibiliEnum pOperazione, bool pFlag) => throw new NotImplementedException();
    }
}
