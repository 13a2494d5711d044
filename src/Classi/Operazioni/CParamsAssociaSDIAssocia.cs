/*
 * Launch parameters carrying the sdi value that CLAssociaSDIAssocia passes to the association.
 */
using static GecoWebScraping.Classi.OperazioniDisponibiliEnum;
namespace TestScrapingLauncher.Classi.Operazioni
{
	public class CParamsAssociaSDIAssocia : GecoWebScraping.Classi.CParametriLancioOperazioneBase
	{
		public string sdi { get; set; }
	}
}
