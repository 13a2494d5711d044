// Stand-in for the INAIL DURC portal reached through the Agenzia delle Entrate stand-in (see FrmEdge.Portale.cs):
// it can't be reached from this installation, so every request gets an outcome saying so and none is processed.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using TestScrapingLauncher.Classi.API;

namespace GecoWebScraping.Classi
{
    public class CGestoreDurcDaInail
    {
        public CGestoreDurcDaInail(FrmEdge pBrowser) { }

        /// <summary>
        /// Richieste elaborate (da API e da CSV): restano vuote
        /// </summary>
        public List<CApiDurcElencoPraticheResponse> ElaboratiPerApi { get; } = new List<CApiDurcElencoPraticheResponse>();
        public List<CApiDurcElencoPraticheResponse> ElaboratiPerCsv { get; } = new List<CApiDurcElencoPraticheResponse>();

        public Task<CEsitoOperazione> EffettuaVerifica(string pUtente, string pPassword, string pPin, string pCodiceSegreto, List<CApiDurcElencoPraticheResponse> pLista, CancellationToken pToken, string pCodiceLicenza, string pPasswordLicenza, bool pAbilitaControlloServizi, bool pMostraBrowser, IProgress<CProgressoElaborazione> pProgress, int pIntervalloMs)
        {
            return Task.FromResult(FrmEdge.EsitoPortaleNonRaggiungibile("Verifica DURC su portale INAIL", pLista.Select(r => r.cf)));
        }
    }
}
