using Newtonsoft.Json;
using System.Collections.Generic;

namespace GecoWebScraping.Classi
{
    /// <summary>
    /// Servizio della licenza come restituito dalla verifica servizi: codice, stato di scadenza e
    /// soggetti fiscali (cf/piva) abilitati.
    /// </summary>
    public class CDatiServizio
    {
        [JsonProperty("codice")]
        public string codiceServizio { get; set; }
        [JsonProperty("stato")]
        public StatoScadenzaServizioEnum statoScadenza { get; set; } = StatoScadenzaServizioEnum.nonAttivo;
        [JsonProperty("condomini")]
        public List<string> lstSoggettiAbilitati { get; set; } = new List<string>();

        /// <summary>
        /// Attivo anche se in scadenza o scaduto ma ancora nel periodo di tolleranza.
        /// </summary>
        public bool VerificaSeAttivo()
        {
            return statoScadenza == StatoScadenzaServizioEnum.tuttoOK
                || statoScadenza == StatoScadenzaServizioEnum.inScadenza
                || statoScadenza == StatoScadenzaServizioEnum.scadutoInTolleranza;
        }
    }
}
