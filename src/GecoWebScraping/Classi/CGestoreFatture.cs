// Stand-in for the Agenzia delle Entrate portal (see FrmEdge.Portale.cs): the portal can't be reached from this
// installation, so every subject or request given gets an outcome saying so; nothing is downloaded or sent.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using GecoWebScraping.Classi.Dati;

namespace GecoWebScraping.Classi
{
    public class CGestoreFatture
    {
        public CGestoreFatture(FrmEdge pBrowser) { }
        public bool escludiSDITMax { get; set; }
        public List<CDatiFattura> listaFatture { get; } = new List<CDatiFattura>();

        /// <summary>
        /// Completes synchronously through Task.FromResult. Each request's CodiceFiscaleCondominio
        /// is handed on in list order. A null list throws from Select inside this method, before
        /// any task exists, rather than faulting the returned task.
        /// </summary>
        public Task<CEsitoOperazione> InviaRichiesteDelegheAsync(string pUtente, string pPassword, string pPin, string pArg4, string pCodiceSegreto, List<CRichiestaDelega> pRichieste, CancellationToken pToken, bool pMostraBrowser)
        {
            return Task.FromResult(FrmEdge.EsitoPortaleNonRaggiungibile("Richiesta deleghe", pRichieste.Select(r => r.CodiceFiscaleCondominio)));
        }

        public Task<CEsitoOperazione> OttieniFattureXML(string pUtente, string pPassword, string pPin, DateTime pDallaData, DateTime pAllaData, List<string> pListaCfPiva, List<string> pDatiSugeco, List<string> pRegistraPrimaNota, CancellationToken pToken, string pCodiceLicenza, string pPasswordLicenza, bool pAbilitaControlloServizi, List<string> pNomiFilesDaElaborare, bool pMostraBrowser, bool pSoloVerifica, IProgress<CProgressoElaborazione> pProgress, string pTipologiaUtenza, List<CSoggettoFiscale> pSoggetti, bool pSuddividiPerSDI, bool pVerificaDurc, bool pSalvaPDF, bool pFattureEmesse, bool pConvertip7mInXml)
        {
            // The label switches between verification and download on pSoloVerifica and appends
            // the period. In a custom date format the slash is the current culture's date
            // separator, so the text can differ from one machine to another.
            string servizio = (pSoloVerifica ? "Verifica fatture elettroniche" : "Scarico fatture elettroniche") + $" dal {pDallaData:dd/MM/yyyy} al {pAllaData:dd/MM/yyyy}";
            // The outcome is built from pListaCfPiva alone; pSoggetti and the other options do not
            // change it, and the task is already complete when returned.
            return Task.FromResult(FrmEdge.EsitoPortaleNonRaggiungibile(servizio, pListaCfPiva));
        }
    }
}
