// Stand-in for the Agenzia delle Entrate portal (see FrmEdge.Portale.cs): the portal can't be reached from this
// installation, so every subject or request given gets an outcome saying so; nothing is downloaded or sent.
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using TestScrapingLauncher.Classi;

namespace GecoWebScraping.Classi
{
    public class CGestoreLogin
    {
        public CGestoreLogin(FrmEdge pBrowser) { }

        public Task<(CEsitoOperazione, List<CSoggettoFiscale>)> GetInformazioniAnagraficheSoggettiIncaricati(CConfigurazioneProfiloCaronte pProfilo, bool pFlag, CancellationToken pToken, IProgress<CProgressoElaborazione> pProgress)
        {
            CEsitoOperazione esito = FrmEdge.EsitoPortaleNonRaggiungibile($"Estrazione soggetti incaricati del profilo {pProfilo.nome}", new[] { pProfilo.nome });
            return Task.FromResult((esito, new List<CSoggettoFiscale>()));
        }

        public Task<CEsitoOperazione> CambiaPassword(string pUtente, string pPassword, string pPin, string pNuovaPassword, CancellationToken pToken, bool pMostraBrowser)
        {
            return Task.FromResult(FrmEdge.EsitoPortaleNonRaggiungibile("Cambio password", new[] { pUtente }));
        }
    }
}
