// Stand-in for the Agenzia delle Entrate portal (see FrmEdge.Portale.cs): the portal can't be reached from this
// installation, so every subject or request given gets an outcome saying so; nothing is downloaded or sent.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace GecoWebScraping.Classi
{
    public class CGestoreVerificaIncarichi
    {
        public CGestoreVerificaIncarichi(FrmEdge pBrowser) { }

        /// <summary>
        /// Codici fiscali dei condomini estratti dal portale: resta vuota
        /// </summary>
        public List<string> listaCondomini { get; } = new List<string>();

        public Task<CEsitoOperazione> VerificaIncarichi(string pUtente, string pPassword, string pPin, CancellationToken pToken, string pCodiceLicenza, string pPasswordLicenza, bool pAbilitaControlloServizi, bool pMostraBrowser, IProgress<CProgressoElaborazione> pProgress)
        {
            return Task.FromResult(FrmEdge.EsitoPortaleNonRaggiungibile($"Verifica incarichi dell'utente {pUtente}", Enumerable.Empty<string>()));
        }
    }
}
