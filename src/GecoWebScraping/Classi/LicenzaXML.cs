/*
 * Holds a licence code, password and company name as strings.
 */
namespace GecoWebScraping.Classi
{
    public class LicenzaXML
    {
        public string codice { get; set; }
        public string password { get; set; }
        public string ragionesociale { get; set; }
    }
}
