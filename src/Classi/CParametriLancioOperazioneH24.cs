/*
 * Launch parameters for CLH24; this type adds nothing to the base.
 */
using GecoWebScraping.Classi;

namespace TestScrapingLauncher.Classi
{
    public class CParametriLancioOperazioneH24 : CParametriLancioOperazioneBase { }
}
