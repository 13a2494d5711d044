/*
 * Shows a list window of DURC checks for the single queued profile instead of driving the browser.
 * Selection in that list is switched off, and the returned result is always the default one.
 */
using GecoWebScraping.Classi;
using System.Linq;
using System.Threading.Tasks;
using TestScrapingLauncher.Forms;
using static GecoWebScraping.Classi.OperazioniDisponibiliEnum;

namespace TestScrapingLauncher.Classi
{
	public class CLVerificaDurc : CLancioOperazioneBase
	{
		protected async override Task<CEsitoOperazione> OperazioneAsync(CCredenzialiCorrenti pCredenzialiCorrenti, CConfigurazioneProfiloCaronte pProfilo)
		{
			var risultato = new CEsitoOperazione();
			// Awaiting an already completed task keeps the method asynchronous in form, although
			// nothing below is awaited.
			await Task.CompletedTask;

			this.formRef.InizializzaProgressoElaborazione(this);

			if (this.profiliDaElaborare.Count == 1)
			{
				var profilo = this.profiliDaElaborare.First();
				if (profilo != null)
				{
					UcListaDurc uc_form = new UcListaDurc(this.formRef, OperazioniDisponibiliEnum.verificaDurc, this);
					uc_form.AttivaSelezione = false;
					// Mostra is called without awaiting anything, so the method returns its
					// default result regardless of what happens in the list window.
					uc_form.Mostra(profilo);
				}

			}

			return risultato;
		}

		protected override void IstanziaParametriDefault()
		{
			base.IstanziaParametriDefault();

			this.ParametriLancio = new CParametriLancioOperazioneVerificaDurc() { AbilitaProfiliMultipli = false, ModalitaLancioOperazione = CModalitaLancioOperazioneEnum.Asincrona, MostraBrowser = settings.mostra_browser, AbilitaSceltaCondomini = false/*tutti i condomini*/, RichiedeCredenzialiAde = false };
		}

		protected override bool CosaFareSeDemo(CConfigurazioneProfiloCaronte pProfilo)
		{
			base.CosaFareSeDemo(pProfilo);

			CComuniStatiche.ApriUrlVideoDemo("https://www.vendor360.example/blog/documento-unico-di-regolarit-contributiva-durc", this.formRef, this, this.TipoOperazione, pProfilo);
			return false;
		}
	}
}
