// Placeholder declarations generated from the build's missing symbols; each issue replaces its own with working code.
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using GecoWebScraping;
using GecoWebScraping.Classi;
using TestScrapingLauncher.Classi;

namespace GecoWebScraping.Classi
{
    public partial class CGestoreLogin
    {
        public CGestoreLogin(FrmEdge pBrowser) { }
        public Task<(CEsitoOperazione, List<CSoggettoFiscale>)> GetInformazioniAnagraficheSoggettiIncaricati(CConfigurazioneProfiloCaronte pProfilo, bool pFlag, CancellationToken pToken, IProgress<CProgressoElaborazione> pProgress) => throw new NotImplementedException();
    }
}
