/*
 * Launch parameter type for CLPrivacy, adding nothing to its base.
 */
using GecoWebScraping.Classi;

namespace TestScrapingLauncher.Classi
{
	public class CParametriLancioOperazionePrivacy : CParametriLancioOperazioneBase
	{
	}
}
