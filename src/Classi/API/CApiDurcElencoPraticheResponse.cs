using GecoWebScraping.Classi;

namespace TestScrapingLauncher.Classi.API
{
    /// <summary>
    /// Pratica DURC da verificare sul portale INAIL, dal servizio durc o da una riga del csv scelto; linkFileDurc è il
    /// percorso del durc trovato, vuoto se non trovato.
    /// </summary>
    public class CApiDurcElencoPraticheResponse
    {
        public string cf { get; set; }
        public int numero_richieste { get; set; }
        public OrigineRichiestaDurcEnum origine { get; set; }
        public string linkFileDurc { get; set; }
    }
}
