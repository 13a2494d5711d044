/*
 * Launch parameter type for CLVerificaDurc, adding nothing to its base.
 */
using GecoWebScraping.Classi;

namespace TestScrapingLauncher.Classi
{
	public class CParametriLancioOperazioneVerificaDurc : CParametriLancioOperazioneBase
	{
	}
}
