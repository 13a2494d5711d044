/*
 * Holds one DURC preset: service URL, PEC request address and request subject.
 */
namespace TestScrapingLauncher
{
    public class CConfigDurc
    {
        public string url_api_durc { get; set; }
        public string pec_richieste_durc { get; set; }
        public string subject_richieste_durc { get; set; }

        public CConfigDurc()
        {
        }
    }
}
