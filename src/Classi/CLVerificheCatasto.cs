/*
 * Runs a cadastral data check through the browser window, using a fixed request list built by
 * preparaDatiTest. The check can run asynchronously through CGestoreDatiCatastali or synchronously
 * through the browser window's VerificaDatiCatastaliSync. Both paths pass the current credentials,
 * the profile's licence code and password and the launch parameters. They also share
 * cancellationTokenSource, which neither creates, so it must already exist when they run. Outcomes
 * are shown in a list after the base class interprets the result.
 */
using GecoWebScraping.Classi;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using TestScrapingLauncher.Forms;
using static GecoWebScraping.Classi.OperazioniDisponibiliEnum;

namespace TestScrapingLauncher.Classi
{
	public class CLVerificheCatasto : CLancioOperazioneBase
	{
		/// <summary>
		/// Builds one request holding one property unit; each call returns a new list with the same
		/// hardcoded values, so both launch paths check identical data.
		/// </summary>
		private List<CDatiCatastali_Richiesta> preparaDatiTest()
		{
			List<CDatiCatastali_Richiesta> listaDatiCatastali = new List<CDatiCatastali_Richiesta>();
			CDatiCatastali_Richiesta datiCatastali = new CDatiCatastali_Richiesta("12", "90000000000");
			CDatiCatastaliUI_Richiesta datiImmobile = null;
			datiImmobile = new CDatiCatastaliUI_Richiesta("123", "RSSMRA80A01H501U", "", "21", "253", "3", 100, "F", "MI", "B212");
			datiCatastali.listaUI.Add(datiImmobile);
			listaDatiCatastali.Add(datiCatastali);
			return listaDatiCatastali;
		}
		protected async override Task<CEsitoOperazione> OperazioneAsync(CCredenzialiCorrenti pCredenzialiCorrenti, CConfigurazioneProfiloCaronte pProfilo)
		{
			var risultato = new CEsitoOperazione();
			this.formRef.InizializzaProgressoElaborazione(this);

			if (this.profiliDaElaborare.Count == 1)
			{
				var profilo = this.profiliDaElaborare.First();
				if (profilo != null)
				{

					CGestoreDatiCatastali gestoreDatiCatastali = new CGestoreDatiCatastali(this.formRef.FinestraBrowser);
					List<CDatiCatastali_Richiesta> listaDatiCatastali = preparaDatiTest();

					// ConfigureAwait(false) lets the code after the await resume off the UI
					// thread; the manager reports progress through the inherited progress object.
					risultato = await gestoreDatiCatastali.EffettuaVerifica(pCredenzialiCorrenti.pUserName, pCredenzialiCorrenti.pPassword, pCredenzialiCorrenti.pCodPin, pCredenzialiCorrenti.pCodiceSegreto, listaDatiCatastali, cancellationTokenSource.Token, pProfilo.codice_licenza, pProfilo.password_licenza, ParametriLancio.AbilitaControlloServiziNeiGestori, ParametriLancio.MostraBrowser, progress).ConfigureAwait(false);
				}
			}

			return risultato;
		}

		protected override GecoWebScraping.Classi.CEsitoOperazione OperazioneSync(GecoWebScraping.Classi.CCredenzialiCorrenti pCredenzialiCorrenti, CConfigurazioneProfiloCaronte pProfilo)
		{

			// Increments the shared count of running operations before any form or browser work
			// starts.
			CLancioOperazioneBase.IncrementaNrOperazioneInEsecuzione();

			this.formRef.InizializzaProgressoElaborazione(this);
			// Progress from the browser's log writer goes both to the log and to the form's
			// progress display, where {0} and {1} are filled with the current element and the
			// total.
			this.formRef.FinestraBrowser.logWriter.delegatoPercentualeAvanzamento = (pPercentualeAvanzamento, pElemento, pTotaleElementi) =>
			{
				this.Logga($"......................Percentuale avanzamento {pPercentualeAvanzamento}", System.Drawing.Color.LightSkyBlue);
				this.formRef.NotificaProgressoElaborazione(pPercentualeAvanzamento, pElemento, pTotaleElementi, "Elaborati {0} di {1}");
				return;
			};

			// IstanziaParametriDefault sets exactly this parameter type, so the cast matches the
			// default parameters.
			CParametriLancioOperazioneVerificheCatasto pr = ParametriLancio as CParametriLancioOperazioneVerificheCatasto;


			List<CDatiCatastali_Richiesta> listaDatiCatastali = preparaDatiTest();

			return this.formRef.FinestraBrowser.VerificaDatiCatastaliSync(pCredenzialiCorrenti.pUserName, pCredenzialiCorrenti.pPassword, pCredenzialiCorrenti.pCodPin, pCredenzialiCorrenti.pCodiceSegreto, listaDatiCatastali, cancellationTokenSource, pProfilo.codice_licenza, pProfilo.password_licenza, pr.AbilitaControlloServiziNeiGestori, pCredenzialiCorrenti.tipoLogin, pr.MostraBrowser, true, null, 30);
		}

		protected override async void InterpretaRisultatoGenerale(CEsitoOperazione contenutoRisposta, CConfigurazioneProfiloCaronte profilo)
		{
			base.InterpretaRisultatoGenerale(contenutoRisposta, profilo);

			UcListaEsiti uc_form = new UcListaEsiti(this.formRef, this.TipoOperazione, this.formRef);
			await uc_form.MostraEsiti(contenutoRisposta);
		}

		protected override void IstanziaParametriDefault()
		{
			base.IstanziaParametriDefault();

			// MostraBrowser is forced to true here instead of read from settings, so the browser
			// is always visible for this check.
			this.ParametriLancio = new CParametriLancioOperazioneVerificheCatasto() { AbilitaProfiliMultipli = false, ModalitaLancioOperazione = CModalitaLancioOperazioneEnum.Asincrona, MostraBrowser = true, AbilitaSceltaCondomini = false/*tutti i condomini*/, RichiedeCredenzialiAde = false };
		}
		protected override bool CosaFareSeDemo(CConfigurazioneProfiloCaronte pProfilo)
		{
			base.CosaFareSeDemo(pProfilo);

			CComuniStatiche.ApriUrlVideoDemo("https://www.vendor.example/blog/adempi-agli-obblighi-previsti-dalla-normativa-con-il-servizio-privacy-del-condominio-", this.formRef, this, this.TipoOperazione, pProfilo);
			return false;
		}
	}
}
