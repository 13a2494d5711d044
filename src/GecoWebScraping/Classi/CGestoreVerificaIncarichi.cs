// Placeholder declarations generated from the build's missing symbols; each issue replaces its own with working code.
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using GecoWebScraping;
using GecoWebScraping.Classi;

namespace GecoWebScraping.Classi
{
    public partial class CGestoreVerificaIncarichi
    {
        public CGestoreVerificaIncarichi(FrmEdge pBrowser) { }
        public List<string> listaCondomini { get; } = new List<string>();
        public Task<CEsitoOperazione> VerificaIncarichi(string pUtente, string pPassword, string pPin, CancellationToken pToken, string pCodiceLicenza, string pPasswordLicenza, bool pAbilitaControlloServizi, bool pMostraBrowser, IProgress<CProgressoElaborazione> pProgress) => throw new NotImplementedException();
    }
}
