/*
 * Opens a browser on a fixed external login page and submits the single queued profile's
 * login_qrtime and password_qrtime, leaving the user signed in inside the application's browser
 * window. The launch parameters allow one profile in asynchronous mode, and demo mode opens a demo
 * video instead.
 */
using GecoWebScraping.Classi;
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using TestScrapingLauncher.Forms;
using TestScrapingLauncher.Forms.Controlli;
using static GecoWebScraping.Classi.OperazioniDisponibiliEnum;

namespace TestScrapingLauncher.Classi
{
	public class CLQRTIME : CLancioOperazioneBase
	{
		protected async override Task<CEsitoOperazione> OperazioneAsync(CCredenzialiCorrenti pCredenzialiCorrenti, CConfigurazioneProfiloCaronte pProfilo)
		{
			var risultato = new CEsitoOperazione();
			this.formRef.InizializzaProgressoElaborazione(this);

			// The base address is fixed here rather than read from the communications manager, as
			// the other portal launches do.
			var urlBase = "https://www.qrtime.it";
			if (this.profiliDaElaborare.Count == 1)
			{
				var profilo = this.profiliDaElaborare.First();
				if (profilo != null)
				{
					await this.formRef.MostraBrowser(urlBase + "/user/login");

					cancellationTokenSource = new System.Threading.CancellationTokenSource();
					this.formRef.FinestraBrowser.SetCancellationToken(cancellationTokenSource);

					// The submit button gets up to 30 seconds to appear; if it never does, the
					// result is KO with the maintenance error type and no credentials are typed.
					if (!await this.formRef.FinestraBrowser.WaitForVisibility("input[type='submit']", 30))
					{
						risultato.AssegnaEsito(EsitoOperazioneEnum.KO, TipoErroreEnum.PortaleNonDisponibilePerMaintenance, "Impossibile accedere all'area di login QRTime del proprio profilo utente");
						return risultato;
					}

					// edit-name and edit-pass are the form field identifiers that
					// ImpostaTestoCampoForm fills; nothing checks the page after submit, so the
					// returned result keeps its default even after a rejected login.
					await this.formRef.FinestraBrowser.ImpostaTestoCampoForm("edit-name", profilo.login_qrtime);
					await this.formRef.FinestraBrowser.ImpostaTestoCampoForm("edit-pass", profilo.password_qrtime);
					await this.formRef.FinestraBrowser.querySelectorAllClick("input[type='submit']");
				}
			}

			return risultato;
		}

		protected override void IstanziaParametriDefault()
		{
			base.IstanziaParametriDefault();

			this.ParametriLancio = new CParametriLancioOperazioneQrTime() { AbilitaProfiliMultipli = false, ModalitaLancioOperazione = CModalitaLancioOperazioneEnum.Asincrona, MostraBrowser = settings.mostra_browser, AbilitaSceltaCondomini = false/*tutti i condomini*/, RichiedeCredenzialiAde = false };
		}

		protected override bool CosaFareSeDemo(CConfigurazioneProfiloCaronte pProfilo)
		{
			base.CosaFareSeDemo(pProfilo);

			CComuniStatiche.ApriUrlVideoDemo("https://www.vendor.example/blog/nuovo-sistema-di-rilevazione-presenze-in-condominio", this.formRef, this, this.TipoOperazione, pProfilo);
			return false;
		}
	}
}
