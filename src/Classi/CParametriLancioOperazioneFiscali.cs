/*
 * Launch parameters for fiscal operations; this type adds nothing to the base.
 */
using GecoWebScraping.Classi;

namespace TestScrapingLauncher.Classi
{
    public class CParametriLancioOperazioneFiscali : CParametriLancioOperazioneBase { }
}
