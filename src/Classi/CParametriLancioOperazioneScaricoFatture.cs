/*
 * Launch parameters for invoice downloads, adding a result file format that CLFatture defaults to
 * XLSX.
 */
using GecoWebScraping.Classi;

namespace TestScrapingLauncher.Classi
{
    public class CParametriLancioOperazioneScaricoFatture : CParametriLancioOperazioneBase
    {
        public GecoWebScraping.Classi.FormatoFile FormatoRisultato { get; set; }
    }

}
