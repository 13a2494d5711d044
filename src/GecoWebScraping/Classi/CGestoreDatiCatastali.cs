// Stand-in for the Agenzia delle Entrate portal (see FrmEdge.Portale.cs): the portal can't be reached from this
// installation, so every subject or request given gets an outcome saying so; nothing is downloaded or sent.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace GecoWebScraping.Classi
{
    public class CGestoreDatiCatastali
    {
        public CGestoreDatiCatastali(FrmEdge pBrowser) { }

        public Task<CEsitoOperazione> EffettuaVerifica(string pUtente, string pPassword, string pPin, string pCodiceSegreto, List<CDatiCatastali_Richiesta> pLista, CancellationToken pToken, string pCodiceLicenza, string pPasswordLicenza, bool pAbilitaControlloServizi, bool pMostraBrowser, IProgress<CProgressoElaborazione> pProgress)
        {
            return Task.FromResult(FrmEdge.EsitoPortaleNonRaggiungibile("Verifica dati catastali", pLista.Select(r => r.codiceFiscale)));
        }
    }
}
