/*
 * Signs the single queued profile into a web portal with its licence code and password inside the
 * application's browser window, then opens the mrdoc.php page through the portal's quick panel.
 * OperazioneAsync drives the browser owned by formRef. IstanziaParametriDefault limits the launch
 * to one profile in asynchronous mode. In demo mode CosaFareSeDemo opens a demo video instead.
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
	public class CLMRDOC : CLancioOperazioneBase
	{
		/// <summary>
		/// Acts only when exactly one profile is queued; with zero or several profiles, or a null
		/// first entry, it returns a fresh result without opening the browser.
		/// </summary>
		protected async override Task<CEsitoOperazione> OperazioneAsync(CCredenzialiCorrenti pCredenzialiCorrenti, CConfigurazioneProfiloCaronte pProfilo)
		{
			var risultato = new CEsitoOperazione();
			this.formRef.InizializzaProgressoElaborazione(this);

			if (this.profiliDaElaborare.Count == 1)
			{
				var profilo = this.profiliDaElaborare.First();
				if (profilo != null)
				{
					var urlBasePassauno = AppCaronte.Session.GestoreComunicazioni.urlBaseCrmTMaxLab;
					await this.formRef.MostraBrowser(urlBasePassauno + "/login.php");

					// A new token source is created for each run and handed to the browser window,
					// so the waits and form actions below can be cancelled.
					cancellationTokenSource = new System.Threading.CancellationTokenSource();
					this.formRef.FinestraBrowser.SetCancellationToken(cancellationTokenSource);

					if (!await this.formRef.FinestraBrowser.WaitForVisibility("input[type='submit']", 30))
					{
						risultato.AssegnaEsito(EsitoOperazioneEnum.KO, TipoErroreEnum.PortaleNonDisponibilePerMaintenance, "Impossibile accedere all'area di login mr-doc del proprio profilo utente");
					}

					await this.formRef.FinestraBrowser.ImpostaTestoCampoForm("username", profilo.codice_licenza);
					await this.formRef.FinestraBrowser.ImpostaTestoCampoForm("pwd", profilo.password_licenza);
					await this.formRef.FinestraBrowser.querySelectorAllClick("input[type='submit']");


					// The quick panel toggle and the mrdoc.php link each get 10 seconds; if either
					// never appears, the session stays on the page reached after login.
					if (await this.formRef.FinestraBrowser.WaitForVisibility("#kt_quick_panel_toggle", 10))
					{
						await this.formRef.FinestraBrowser.querySelectorAllClick("#kt_quick_panel_toggle");
						if (await this.formRef.FinestraBrowser.WaitForVisibility("[href='mrdoc.php']", 10))
						{
							await this.formRef.FinestraBrowser.querySelectorAllClick("[href='mrdoc.php']");
						}

					}
				}
			}

			return risultato;
		}

		protected override void IstanziaParametriDefault()
		{
			base.IstanziaParametriDefault();

			// Multiple profiles and condominium choice are turned off, which matches the
			// single-profile check in OperazioneAsync; browser visibility follows the user
			// setting.
			this.ParametriLancio = new CParametriLancioOperazioneMRDOC() { AbilitaProfiliMultipli = false, ModalitaLancioOperazione = CModalitaLancioOperazioneEnum.Asincrona, MostraBrowser = settings.mostra_browser, AbilitaSceltaCondomini = false/*tutti i condomini*/, RichiedeCredenzialiAde = false };
		}

		protected override bool CosaFareSeDemo(CConfigurazioneProfiloCaronte pProfilo)
		{
			base.CosaFareSeDemo(pProfilo);

			CComuniStatiche.ApriUrlVideoDemo("https://www.vendor360.example/mrdoc.php", this.formRef, this, this.TipoOperazione, pProfilo);
			return false;
		}
	}
}
