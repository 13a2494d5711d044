/*
 * Launch parameter type for CLMRDOC, adding nothing to its base.
 */
using GecoWebScraping.Classi;

namespace TestScrapingLauncher.Classi
{
	public class CParametriLancioOperazioneMRDOC : CParametriLancioOperazioneBase
	{
	}
}
