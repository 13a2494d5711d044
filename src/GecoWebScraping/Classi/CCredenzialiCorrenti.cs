/*
 * Copies a profile's AdE login fields into one holder, together with an outcome that starts OK and
 * subject lists that start empty. Validity is not stored separately: it is read from that outcome
 * and written into it.
 */
using System.Collections.Generic;
using TestScrapingLauncher.Classi;

namespace GecoWebScraping.Classi
{
    /// <summary>
    /// Credenziali AdE del profilo e soggetti fiscali validi con cui eseguire l'operazione.
    /// </summary>
    public class CCredenzialiCorrenti
    {
        public CCredenzialiCorrenti(CConfigurazioneProfiloCaronte pProfilo)
        {
            pUserName = pProfilo.utente;
            pPassword = pProfilo.password;
            pCodPin = pProfilo.pin;
            pCodiceFiscale = pProfilo.codice_fiscale;
            pCodiceSegreto = pProfilo.codiceSegreto;
        }

        public string pUserName { get; set; }
        public string pPassword { get; set; }
        public string pCodPin { get; set; }
        public string pCodiceFiscale { get; set; }
        public string pCodiceSegreto { get; set; }
        public TipoLoginEnum tipoLogin { get; set; } = TipoLoginEnum.Credenziali;
        public CEsitoOperazione Esito { get; set; } = new CEsitoOperazione();

        // Credenziali non valide: l'esito diventa errore, così il profilo non viene elaborato
        public bool Valide
        {
            get => Esito.IsOk;
            // Setting true does nothing, so once marked invalid the holder stays invalid; setting
            // false overwrites any earlier outcome with an error.
            set
            {
                if (!value) Esito.AssegnaEsito(EsitoOperazioneEnum.Errore, TipoErroreEnum.NonDefinito, "Credenziali AdE mancanti o non valide");
            }
        }

        public List<CSoggettoFiscale> listaSoggettiFiscali { get; set; } = new List<CSoggettoFiscale>();
        /// <summary>
        /// Kept beside listaSoggettiFiscali, but nothing here keeps the two lists in step.
        /// </summary>
        public List<string> listaCFPivaSoggettiFiscali { get; set; } = new List<string>();
    }
}
