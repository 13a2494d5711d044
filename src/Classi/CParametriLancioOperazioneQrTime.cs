/*
 * Launch parameter type for CLQRTIME, adding nothing to its base.
 */
using GecoWebScraping.Classi;

namespace TestScrapingLauncher.Classi
{
	public class CParametriLancioOperazioneQrTime : CParametriLancioOperazioneBase
	{
	}
}
