/*
 * Holds a mail-posting provider's description, enum code and URL.
 */
using System.Windows.Forms;

namespace TestScrapingLauncher.Classi {
    public class CPostalizzazioneConfig {
        public string Descrizione { get; set; }
        public PostalizzatoreEnum Codice { get; set; }

        public string Url { get; set; }
    }
}
