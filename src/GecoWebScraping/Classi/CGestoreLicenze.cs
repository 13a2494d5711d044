// Placeholder declarations generated from the build's missing symbols; each issue replaces its own with working code.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using GecoWebScraping.Classi;
using TestScrapingLauncher.Classi;

namespace GecoWebScraping.Classi
{
    public partial class CGestoreLicenze
    {
        public CGestoreLicenze(string pCodiceLicenza, string pPasswordLicenza, bool pAttivaGestioneLicenze) { }
        public string codiceLicenza { get; set; }
        public string passwordLicenza { get; set; }
        public bool attivaGestioneLicenze { get; set; }
        public CDatiLicenza datiLicenza { get; set; }
        public bool OperazioneConsentita(OperazioniDisponibiliEnum pOperazione, CConfigurazioneProfiloCaronte pProfilo) => throw new NotImplementedException();
        public CEsitoOperazione verificaSeSoggettoFiscaleAbilitato(OperazioniDisponibiliEnum pOperazione, string pCfPiva) => throw new NotImplementedException();
        public Task<CEsitoOperazione> VerificaLicenzaConMessaggiInterattivi() => throw new NotImplementedException();
        public Task<CEsitoOperazione> VerificaLicenza(bool pAggiornaAncheCondominiDaCrm, bool pMostraMessaggiInterattivi) => throw new NotImplementedException();
        public Task infoLicenza(bool pFlag) => throw new NotImplementedException();
        public Task<(CEsitoOperazione esito, CRispostaJsonApiGetAnagraficaDaCrm datoAggiuntivo)> GetDatiAnagraficiDaLicenzaCrmTupla(string pCodiceLicenza, string pPasswordLicenza) => throw new NotImplementedException();
        public TipologiaUtenza_Enum OttieniTipologiaProfiloDaServizi(CConfigurazioneProfiloCaronte pProfilo) => throw new NotImplementedException();
        public Task<List<CSoggettoFiscale>> AggiornaListaCondominiDaCrm(CConfigurazioneProfiloCaronte pProfilo) => throw new NotImplementedException();
        public static List<OperazioniDisponibiliEnum> GetOperazioniConsentite(List<CConfigurazioneProfiloCaronte> pProfili) => throw new NotImplementedException();
        public static List<string> getServiziNecessariPerOperazione(OperazioniDisponibiliEnum pOperazione, CConfigurazioneProfiloCaronte pProfilo) => throw new NotImplementedException();
        public static List<string> getServiziNecessariPerOperazione(List<OperazioniDisponibiliEnum> pOperazioni, CConfigurazioneProfiloCaronte pProfilo) => throw new NotImplementedException();
    }
}
