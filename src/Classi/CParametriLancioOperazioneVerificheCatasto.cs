/*
 * Launch parameter type for CLVerificheCatasto, adding nothing to its base.
 */
using GecoWebScraping.Classi;

namespace TestScrapingLauncher.Classi
{
	public class CParametriLancioOperazioneVerificheCatasto : CParametriLancioOperazioneBase
	{
	}
}
