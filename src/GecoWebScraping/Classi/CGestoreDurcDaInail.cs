// Placeholder declarations generated from the build's missing symbols; each issue replaces its own with working code.
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using GecoWebScraping;
using GecoWebScraping.Classi;
using TestScrapingLauncher.Classi.API;

namespace GecoWebScraping.Classi
{
    public partial class CGestoreDurcDaInail
    {
        public CGestoreDurcDaInail(FrmEdge pBrowser) { }
        public List<CApiDurcElencoPraticheResponse> ElaboratiPerApi { get; } = new List<CApiDurcElencoPraticheResponse>();
        public List<CApiDurcElencoPraticheResponse> ElaboratiPerCsv { get; } = new List<CApiDurcElencoPraticheResponse>();
        public Task<CEsitoOperazione> EffettuaVerifica(string pUtente, string pPassword, string pPin, string pCodiceSegreto, List<CApiDurcElencoPraticheResponse> pLista, CancellationToken pToken, string pCodiceLicenza, string pPasswordLicenza, bool pAbilitaControlloServizi, bool pMostraBrowser, IProgress<CProgressoElaborazione> pProgress, int pIntervalloMs) => throw new NotImplementedException();
    }
}
