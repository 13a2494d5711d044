/*
 * Carries one customer's licence, identity, contact and address data as settable properties. demo
 * is the only one that is not a string.
 */
namespace MessaggiTrayGeco.ClassiDati
{
    /// <summary>
    /// Scheda anagrafica del cliente come la manda il launcher: gli stessi campi della risposta del crm.
    /// </summary>
    public class CAnagraficaClienteMsg
    {
        public string id { get; set; }
        public string codice_licenza { get; set; }
        public string password_licenza { get; set; }
        public string ragione_sociale { get; set; }
        public string cf { get; set; }
        public string iva { get; set; }
        public string email { get; set; }
        public string pec { get; set; }
        public string sdi { get; set; }
        public string indirizzo { get; set; }
        public string civico { get; set; }
        public string cap { get; set; }
        public string comune { get; set; }
        public string provincia { get; set; }
        public string telefono { get; set; }
        public string profilo { get; set; }
        /// <summary>
        /// demo is an int, so a value that is never set reads as 0.
        /// </summary>
        public int demo { get; set; }
        /// <summary>
        /// data_inserimento stays a string, so no date is parsed here.
        /// </summary>
        public string data_inserimento { get; set; }
    }
}
