// Stand-in for the Agenzia delle Entrate portal (see FrmEdge.Portale.cs): the portal can't be reached from this
// installation, so every subject or request given gets an outcome saying so; nothing is downloaded or sent.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace GecoWebScraping.Classi
{
    public class CGestoreFileCertificazioniAU
    {
        public CGestoreFileCertificazioniAU(FrmEdge pBrowser) { }

        public Task<CEsitoOperazione> OttieniFile(string pUtente, string pPassword, string pPin, string pCodiceSegreto, int pAnno, List<CSoggettoFiscale> pSoggetti, FormatoFile pFormato, CancellationToken pToken, string pCodiceLicenza, string pPasswordLicenza, bool pAbilitaControlloServizi, bool pMostraBrowser, bool pDownloadFile, string pCartella, IProgress<CProgressoElaborazione> pProgress)
        {
            return Task.FromResult(FrmEdge.EsitoPortaleNonRaggiungibile($"Certificazioni CU {pAnno}", pSoggetti.Select(s => s.cf_piva)));
        }
    }
}
