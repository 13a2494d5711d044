// Stand-in for the Agenzia delle Entrate portal (see FrmEdge.Portale.cs): the portal can't be reached from this
// installation, so every subject or request given gets an outcome saying so; nothing is downloaded or sent.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace GecoWebScraping.Classi
{
    public class CGestoreAssociazioneSDI
    {
        public CGestoreAssociazioneSDI(FrmEdge pBrowser) { }

        public Task<CEsitoOperazione> AssociaSDI(string pUtente, string pPassword, string pPin, List<CSoggettoFiscale> pSoggetti, string pSdi, CancellationToken pToken, string pCodiceLicenza, string pPasswordLicenza, bool pAbilitaControlloServizi, bool pMostraBrowser, IProgress<CProgressoElaborazione> pProgress, string pTipologiaUtenza)
        {
            return Task.FromResult(FrmEdge.EsitoPortaleNonRaggiungibile($"Associazione codice SDI {pSdi}", pSoggetti.Select(s => s.cf_piva)));
        }

        public Task<CEsitoOperazione> VerificaSDI(string pUtente, string pPassword, string pPin, List<CSoggettoFiscale> pSoggetti, CancellationToken pToken, string pCodiceLicenza, string pPasswordLicenza, bool pAbilitaControlloServizi, bool pMostraBrowser, IProgress<CProgressoElaborazione> pProgress, string pTipologiaUtenza)
        {
            return Task.FromResult(FrmEdge.EsitoPortaleNonRaggiungibile("Verifica codice SDI associato", pSoggetti.Select(s => s.cf_piva)));
        }
    }
}
