/*
 * Opens a hardcoded sign-in page in the application's browser window and submits the single queued
 * profile's login_vmeet and password_vmeet. The launch parameters allow only one profile in
 * asynchronous mode. Demo mode opens a demo video instead of signing in.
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
	public class CLVMeet : CLancioOperazioneBase
	{
		protected async override Task<CEsitoOperazione> OperazioneAsync(CCredenzialiCorrenti pCredenzialiCorrenti, CConfigurazioneProfiloCaronte pProfilo)
		{
			var risultato = new CEsitoOperazione();
			this.formRef.InizializzaProgressoElaborazione(this);

			// With zero or more than one profile, or a null first profile, nothing is opened and
			// the default result is returned.
			if (this.profiliDaElaborare.Count == 1)
			{
				var profilo = this.profiliDaElaborare.First();
				if (profilo != null)
				{
					var urlBaseVMeet = "https://conferenze.meeting.example/b/signin";
					await this.formRef.MostraBrowser(urlBaseVMeet);

					cancellationTokenSource = new System.Threading.CancellationTokenSource();
					this.formRef.FinestraBrowser.SetCancellationToken(cancellationTokenSource);

					// The submit button gets up to 30 seconds to appear; on timeout the result is
					// KO with the maintenance error type and the method stops before typing
					// credentials.
					if (!await this.formRef.FinestraBrowser.WaitForVisibility("input[type='submit']", 30))
					{
						risultato.AssegnaEsito(EsitoOperazioneEnum.KO, TipoErroreEnum.PortaleNonDisponibilePerMaintenance, "Impossibile accedere all'area di login v-meet del proprio profilo utente");
						return risultato;
					}

					// session_email and session_password are the field identifiers on the sign-in
					// form; success after submit is not checked, so the returned result keeps its
					// default.
					await this.formRef.FinestraBrowser.ImpostaTestoCampoForm("session_email", profilo.login_vmeet);
					await this.formRef.FinestraBrowser.ImpostaTestoCampoForm("session_password", profilo.password_vmeet);
					await this.formRef.FinestraBrowser.querySelectorAllClick("input[type='submit']");
				}
			}

			return risultato;
		}

		protected override void IstanziaParametriDefault()
		{
			base.IstanziaParametriDefault();

			this.ParametriLancio = new CParametriLancioOperazioneVMeet() { AbilitaProfiliMultipli = false, ModalitaLancioOperazione = CModalitaLancioOperazioneEnum.Asincrona, MostraBrowser = settings.mostra_browser, AbilitaSceltaCondomini = false/*tutti i condomini*/, RichiedeCredenzialiAde = false };
		}

		protected override bool CosaFareSeDemo(CConfigurazioneProfiloCaronte pProfilo)
		{
			base.CosaFareSeDemo(pProfilo);

			CComuniStatiche.ApriUrlVideoDemo("https://www.vendor.example/blog/scopri-vmeet-e-cambia-il-tuo-modo-di-gestire-le-assemblee-", this.formRef, this, this.TipoOperazione, pProfilo);
			return false;
		}
	}
}
