// Stand-in for the Agenzia delle Entrate portal (see FrmEdge.Portale.cs): the portal can't be reached from this
// installation, so every subject or request given gets an outcome saying so; nothing is downloaded or sent.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace GecoWebScraping.Classi
{
    public class CGestoreFileF24
    {
        public CGestoreFileF24(FrmEdge pBrowser) { }

        public Task<CEsitoOperazione> OttieniFileF24(string pUtente, string pPassword, string pPin, string pCodiceSegreto, DateTime pDallaData, DateTime pAllaData, List<CSoggettoFiscale> pSoggetti, TipoFileF24Enum pTipoFile, FormatoFile pFormato, CancellationToken pToken, string pCodiceLicenza, string pPasswordLicenza, bool pAbilitaControlloServizi, bool pMostraBrowser, IProgress<CProgressoElaborazione> pProgress, string pTipologiaUtenza)
        {
            return Task.FromResult(FrmEdge.EsitoPortaleNonRaggiungibile($"Scarico F24 ({pTipoFile})", pSoggetti.Select(s => s.cf_piva)));
        }
    }
}
