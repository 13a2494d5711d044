/*
 * Launch parameter type for CLVMeet, adding nothing to its base.
 */
using GecoWebScraping.Classi;

namespace TestScrapingLauncher.Classi
{
	public class CParametriLancioOperazioneVMeet : CParametriLancioOperazioneBase
	{
	}
}
