// Placeholder declarations generated from the build's missing symbols; each issue replaces its own with working code.
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using GecoWebScraping.Classi;

namespace GecoWebScraping
{
    public partial class FrmEdge
    {
        public Task<CEsitoOperazione> VerificaAutenticazioneAsync(string pUtente, string pPassword, string pPin, CancellationTokenSource pCts, int pTimeout, bool pMostraBrowser, TipoLoginEnum pTipoLogin, bool pFlag, bool pDeterminaScadenzaPwd) => throw new NotImplementedException();
        public CEsitoOperazione OttieniFileF24Sync(string pUtente, string pPassword, string pPin, string pCfPiva, string pArg5, DateTime pDallaData, DateTime pAllaData, TipoFileF24Enum pTipoFile, FormatoFile pFormato, CancellationTokenSource pCts, string pCodiceLicenza, string pPasswordLicenza, bool pAbilitaControlloServizi, TipoLoginEnum pTipoLogin, bool pMostraBrowser, bool pFlag) => throw new NotImplementedException();
        public CEsitoOperazione OttieniFattureXMLSync(string pUtente, string pPassword, string pPin, DateTime pDallaData, DateTime pAllaData, List<string> pListaCfPiva, List<string> pDatiSugeco, List<string> pRegistraPrimaNota, CancellationTokenSource pCts, string pCodiceLicenza, string pPasswordLicenza, bool pFlag1, int pTimeout, List<string> pNomiFilesDaElaborare, bool pMostraBrowser, bool pFlag2, bool pEscludiSdiTmax, bool pFlag3, bool pCreaCartellaPerSoggetto, TipoLoginEnum pTipoLogin, string pCartella, bool pFlag4, bool pFattureEmesse) => throw new NotImplementedException();
        public CEsitoOperazione OttieniFileCertificazioniSync(string pUtente, string pPassword, string pPin, string pCodiceSegreto, List<CSoggettoFiscale> pSoggetti, int pAnno, FormatoFile pFormato, CancellationTokenSource pCts, string pCodiceLicenza, string pPasswordLicenza, bool pAbilitaControlloServizi, TipoLoginEnum pTipoLogin, bool pMostraBrowser, bool pFlag, int pTimeout) => throw new NotImplementedException();
        public CEsitoOperazione VerificaDatiCatastaliSync(string pUtente, string pPassword, string pPin, string pCodiceSegreto, List<CDatiCatastali_Richiesta> pLista, CancellationTokenSource pCts, string pCodiceLicenza, string pPasswordLicenza, bool pAbilitaControlloServizi, TipoLoginEnum pTipoLogin, bool pMostraBrowser, bool pFlag, object pArg13, int pTimeout) => throw new NotImplementedException();
    }
}
