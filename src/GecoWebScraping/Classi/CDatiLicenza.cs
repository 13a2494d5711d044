using Newtonsoft.Json;
using System.Collections.Generic;

namespace GecoWebScraping.Classi
{
    /// <summary>
    /// Dati della licenza letti dalla risposta json della verifica servizi:
    /// {"licenza_valida":true|false, "messaggio":"...", "ragione_sociale":"...", "servizi":[{"codice","stato","condomini":[...]}]}.
    /// Senza risposta o con licenza non valida la licenza non concede nulla.
    /// </summary>
    public class CDatiLicenza
    {
        [JsonIgnore]
        public bool datiLicenzaCaricati { get; set; }
        [JsonProperty("licenza_valida")]
        public bool IsOk { get; set; }
        [JsonProperty("messaggio")]
        public string descrizione { get; set; } = "";
        [JsonProperty("ragione_sociale")]
        public string ragioneSociale { get; set; }
        [JsonProperty("servizi")]
        public List<CDatiServizio> lstServizi { get; set; } = new List<CDatiServizio>();
    }
}
