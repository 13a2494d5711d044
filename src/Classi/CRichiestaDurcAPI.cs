using System.Collections.Generic;

namespace TestScrapingLauncher.Classi
{
    /// <summary>
    /// Oggetto da passare nel body della chiamata http per comunicare al crm quali codici fiscali/partite iva di condomini si sta intereassando Caronte
    /// </summary>
    public class CRichiestaDurcAPI
    {
        public string cod_cliente { get; set; }
        public string password { get; set; }
        public List<string> cod_fiscale { get; set; } = new List<string>();
        /// <summary>
        /// Defaults to "caronte" so the CRM can tell which application is sending the list; callers
        /// only fill in the client code, password and tax codes.
        /// </summary>
        public string applicativo { get; set; } = "caronte";
    }
}
