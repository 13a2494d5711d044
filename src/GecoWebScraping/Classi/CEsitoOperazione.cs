using System;
using System.Collections.Generic;

namespace GecoWebScraping.Classi
{
    /// <summary>
    /// Esito di un'operazione, con l'eventuale dettaglio per soggetto e un dato aggiuntivo.
    /// Un nuovo esito vale OK finché qualcuno non lo cambia.
    /// </summary>
    public class CEsitoOperazione
    {
        public CEsitoOperazione() { }
        public CEsitoOperazione(EsitoOperazioneEnum pEsito)
        {
            esito = pEsito;
        }
        public CEsitoOperazione(EsitoOperazioneEnum pEsito, TipoErroreEnum pCodiceErrore, string pDescrizione = "")
        {
            AssegnaEsito(pEsito, pCodiceErrore, pDescrizione);
        }
        public CEsitoOperazione(string pTitolo, EsitoOperazioneEnum pEsito, TipoErroreEnum pCodiceErrore, string pDescrizione = "")
        {
            AssegnaEsito(pEsito, pCodiceErrore, pDescrizione, pTitolo);
        }

        public EsitoOperazioneEnum esito { get; set; } = EsitoOperazioneEnum.OK;
        public TipoErroreEnum codiceErrore { get; set; } = TipoErroreEnum.Nessuno;
        public string descrizione { get; set; } = "";
        public string titolo { get; set; } = "";
        public object datoAggiuntivo { get; set; }
        // Vero solo per gli esiti di successo (tutte le grafie di OK): avvisi ed errori non sono OK
        public bool IsOk => esito == EsitoOperazioneEnum.OK;
        // Chi interpreta il risultato lo imposta per non elaborare i profili successivi
        public bool Interrompi { get; set; }
        public List<CEsitoSoggetto> listaEsitiSoggetti { get; set; } = new List<CEsitoSoggetto>();

        public CEsitoOperazione AssegnaEsito(EsitoOperazioneEnum pEsito, TipoErroreEnum pCodiceErrore = TipoErroreEnum.Nessuno, string pDescrizione = "", string pTitolo = "")
        {
            esito = pEsito;
            codiceErrore = pCodiceErrore;
            descrizione = pDescrizione ?? "";
            if (!string.IsNullOrEmpty(pTitolo)) titolo = pTitolo;
            return this;
        }

        public void AssegnaEsitoDaEccezione(Exception ex, string pContesto = "")
        {
            string contesto = string.IsNullOrEmpty(pContesto) ? "" : pContesto + ": ";
            AssegnaEsito(EsitoOperazioneEnum.errore, TipoErroreEnum.Generico, $"{contesto}Errore imprevisto - {ex.Message}");
        }

        /// <summary>
        /// Aggiunge l'esito di un soggetto; con pAggiornaEsitoGenerale l'esito generale prende quello del soggetto
        /// se è più grave (OK &lt; avviso &lt; errore).
        /// </summary>
        public void AggiungiEsitoSoggetto(string pIdentificativoSoggetto, EsitoOperazioneEnum pEsito, TipoErroreEnum pCodiceErrore = TipoErroreEnum.Nessuno, string pDescrizione = "", bool pAggiornaEsitoGenerale = true, string pPercorsoFile = "")
        {
            listaEsitiSoggetti.Add(new CEsitoSoggetto()
            {
                identificativoSoggetto = pIdentificativoSoggetto,
                esito = pEsito,
                codiceErrore = pCodiceErrore,
                descrizione = pDescrizione,
                percorsoFile = pPercorsoFile
            });
            if (pAggiornaEsitoGenerale && pEsito > esito)
            {
                esito = pEsito;
            }
        }

        public void AggiungiEsitoSoggetto(CEsitoSoggetto pEsitoSoggetto)
        {
            AggiungiEsitoSoggetto(pEsitoSoggetto.identificativoSoggetto, pEsitoSoggetto.esito, pEsitoSoggetto.codiceErrore, pEsitoSoggetto.descrizione, true, pEsitoSoggetto.percorsoFile);
        }
    }

    public class CEsitoOperazione<T> : CEsitoOperazione
    {
        public CEsitoOperazione() { }
        public CEsitoOperazione(EsitoOperazioneEnum pEsito, TipoErroreEnum pCodiceErrore = TipoErroreEnum.Nessuno, string pDescrizione = "")
            : base(pEsito, pCodiceErrore, pDescrizione) { }

        // Il dato tipizzato è lo stesso della classe base, così chi legge l'esito non tipizzato lo trova
        public new T datoAggiuntivo
        {
            get => base.datoAggiuntivo is T dato ? dato : default(T);
            set => base.datoAggiuntivo = value;
        }

        public static CEsitoOperazione<T> CreaEsitoOK(T pDato)
        {
            return new CEsitoOperazione<T>(EsitoOperazioneEnum.OK) { datoAggiuntivo = pDato };
        }

        public static CEsitoOperazione<T> CreaEsitoErrore(string pDescrizione, TipoErroreEnum pCodiceErrore = TipoErroreEnum.Generico)
        {
            return new CEsitoOperazione<T>(EsitoOperazioneEnum.errore, pCodiceErrore, pDescrizione);
        }

        public static CEsitoOperazione<T> CreaEsitoAvviso(string pDescrizione)
        {
            return new CEsitoOperazione<T>(EsitoOperazioneEnum.Avviso, TipoErroreEnum.Nessuno, pDescrizione);
        }
    }
}
