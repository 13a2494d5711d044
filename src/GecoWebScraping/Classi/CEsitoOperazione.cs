// Placeholder declarations generated from the build's missing symbols; each issue replaces its own with working code.
using System;
using System.Collections.Generic;
using GecoWebScraping.Classi;
using TestScrapingLauncher;

namespace GecoWebScraping.Classi
{
    public partial class CEsitoOperazione
    {
        public CEsitoOperazione() { }
        public CEsitoOperazione(EsitoOperazioneEnum pEsito) { }
        public CEsitoOperazione(EsitoOperazioneEnum pEsito, TipoErroreEnum pCodiceErrore, string pDescrizione = "") { }
        public CEsitoOperazione(string pTitolo, EsitoOperazioneEnum pEsito, TipoErroreEnum pCodiceErrore, string pDescrizione = "") { }
        public EsitoOperazioneEnum esito { get; set; }
        public TipoErroreEnum codiceErrore { get; set; }
        public string descrizione { get; set; }
        public string titolo { get; set; }
        public object datoAggiuntivo { get; set; }
        public bool IsOk { get; set; }
        public bool Interrompi { get; set; }
        public List<CEsitoSoggetto> listaEsitiSoggetti { get; set; } = new List<CEsitoSoggetto>();
        public CEsitoOperazione AssegnaEsito(EsitoOperazioneEnum pEsito, TipoErroreEnum pCodiceErrore = default, string pDescrizione = "", string pTitolo = "") => throw new NotImplementedException();
        public void AssegnaEsitoDaEccezione(Exception ex, string pContesto = "") => throw new NotImplementedException();
        public void AggiungiEsitoSoggetto(string pIdentificativoSoggetto, EsitoOperazioneEnum pEsito, TipoErroreEnum pCodiceErrore = default, string pDescrizione = "", bool pFlag = false, string pPercorsoFile = "") => throw new NotImplementedException();
        public void AggiungiEsitoSoggetto(CEsitoSoggetto pEsitoSoggetto) => throw new NotImplementedException();
    }

    public partial class CEsitoOperazione<T> : CEsitoOperazione
    {
        public CEsitoOperazione() { }
        public CEsitoOperazione(EsitoOperazioneEnum pEsito, TipoErroreEnum pCodiceErrore = default, string pDescrizione = "") { }
        public new T datoAggiuntivo { get; set; }
        public static CEsitoOperazione<T> CreaEsitoOK(T pDato) => throw new NotImplementedException();
        public static CEsitoOperazione<T> CreaEsitoErrore(string pDescrizione, TipoErroreEnum pCodiceErrore = default) => throw new NotImplementedException();
        public static CEsitoOperazione<T> CreaEsitoAvviso(string pDescrizione) => throw new NotImplementedException();
    }
}
