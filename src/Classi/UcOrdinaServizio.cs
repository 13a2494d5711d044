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
    public partial class UcOrdinaServizio : UcBase
    {
        public UcOrdinaServizio(IFrmPrincipale pForm, OperazioniDisponibiliEnum pOperazione, object pPadre) { }
        public Task Mostra(CConfigurazioneProfiloCaronte pProfilo, List<CServizio> pServizi, object pArg3) => throw new NotImplementedException();
    }
}
