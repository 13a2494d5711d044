/*
 * Runs one of two privacy sub-operations, chosen by the user in a dialog before subjects are
 * picked. One logs the single profile into the portal's reserved area and opens the condominium
 * privacy page. The other sends privacy data for the selected subjects through the communications
 * manager. The BeforeChoosingSubjects handler stores the choice in _sottoOperazione and
 * OperazioneAsync reads it later, so the handler must run first. Outcomes are shown in a list once
 * the general result has been interpreted.
 */
using GecoWebScraping.Classi;
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Forms;
using TestScrapingLauncher.Forms;
using TestScrapingLauncher.Forms.Controlli;
using static GecoWebScraping.Classi.OperazioniDisponibiliEnum;

namespace TestScrapingLauncher.Classi
{
	public class CLPrivacy : CLancioOperazioneBase
	{
		/// <summary>
		/// Starts as annulla, and OperazioneAsync handles only areariservata and inviodati, so
		/// without a choice from the handler it returns an empty result.
		/// </summary>
		private TipoSottoOperazionePrivacyEnum _sottoOperazione = TipoSottoOperazionePrivacyEnum.annulla;

		public CLPrivacy()
		{
			// Subscribed in the constructor, so every instance asks for the sub-operation before
			// the subject-selection step.
			this.BeforeChoosingSubjects += CLPrivacy_BeforeChoosingSubjects;
		}

		private async Task CLPrivacy_BeforeChoosingSubjects(object sender, BeforeChoosingSubjectsEventArgs e)
		{
			UcSceltaSottoOperazionePrivacy customDialog = new UcSceltaSottoOperazionePrivacy(this.formRef, this.TipoOperazione, this);
			await customDialog.MostraForm(this.TipoOperazione);
			_sottoOperazione = customDialog.SottoOperazione;//prendo il risultato della mia scelta

			// When the dialog returns annulla, setting e.Cancel stops the launch before any
			// subject is chosen.
			if (_sottoOperazione == TipoSottoOperazionePrivacyEnum.annulla)
			{
				e.Cancel = true;
			}
			// The reserved-area path works on the whole profile, so condominium selection is
			// switched off for this run, overriding the true set in IstanziaParametriDefault.
			if (_sottoOperazione == TipoSottoOperazionePrivacyEnum.areariservata)
			{
				ParametriLancio.AbilitaSceltaCondomini = false;
			}

			await Task.CompletedTask;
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
					if (this._sottoOperazione == TipoSottoOperazionePrivacyEnum.areariservata)
					{
						var urlBasePassauno = AppCaronte.Session.GestoreComunicazioni.urlBaseCrmTMaxLab;
						await this.formRef.MostraBrowser(urlBasePassauno + "/login.php");

						cancellationTokenSource = new System.Threading.CancellationTokenSource();
						this.formRef.FinestraBrowser.SetCancellationToken(cancellationTokenSource);

						if (!await this.formRef.FinestraBrowser.WaitForVisibility("input[type='submit']", 30))
						{
							risultato.AssegnaEsito(EsitoOperazioneEnum.KO, TipoErroreEnum.PortaleNonDisponibilePerMaintenance, "Impossibile accedere all'area privacy del proprio profilo utente");
						}

						await this.formRef.FinestraBrowser.ImpostaTestoCampoForm("username", profilo.codice_licenza);
						await this.formRef.FinestraBrowser.ImpostaTestoCampoForm("pwd", profilo.password_licenza);
						await this.formRef.FinestraBrowser.querySelectorAllClick("input[type='submit']");

						// The #kt_aside element is taken as proof of a completed login; only then
						// does the browser navigate to the condominium privacy page, waiting up to
						// 30 seconds.
						if (await this.formRef.FinestraBrowser.WaitForVisibility("#kt_aside", 30))
						{
							await this.formRef.FinestraBrowser.NavigaEAttendiPagina(urlBasePassauno + "/clienti/privacy.php?op=cond", 30);
						}
					}
					else if (this._sottoOperazione == TipoSottoOperazionePrivacyEnum.inviodati)
					{
						// Only condominium-administrator users may send data; any other user gets
						// KO with no error type and nothing is sent.
						if (profilo.tipologiaUtenzaEnum != TipologiaUtenza_Enum.AmministratoreCondominio)
						{
							risultato.AssegnaEsito(EsitoOperazioneEnum.KO, TipoErroreEnum.NessunErore, "Operazione consentita solo per utenze di tipo amministratore condominio");
							return risultato;
						}


						// listaSoggettiFiscaliDaElaborare holds the subjects picked in the
						// selection step; the service's description becomes the result text
						// whether the call succeeds or fails.
						var esitoOP = await AppCaronte.Session.GestoreComunicazioni.InviaDatiPrivacy(pProfilo, this.listaSoggettiFiscaliDaElaborare);
						if (!esitoOP.IsOk)
						{
							risultato.AssegnaEsito(EsitoOperazioneEnum.KO, TipoErroreEnum.NessunErore, esitoOP.descrizione);
							return risultato;
						}

						risultato.AssegnaEsito(EsitoOperazioneEnum.OK, TipoErroreEnum.NessunErore, esitoOP.descrizione);
						return risultato;
					}
				}
			}

			return risultato;
		}

		protected override void IstanziaParametriDefault()
		{
			base.IstanziaParametriDefault();

			// Condominium choice starts enabled for the data-sending path; the event handler turns
			// it off when the reserved-area path is chosen.
			this.ParametriLancio = new CParametriLancioOperazionePrivacy() { AbilitaProfiliMultipli = false, ModalitaLancioOperazione = CModalitaLancioOperazioneEnum.Asincrona, MostraBrowser = settings.mostra_browser, AbilitaSceltaCondomini = true, RichiedeCredenzialiAde = false };
		}

		protected async override void InterpretaRisultatoGenerale(CEsitoOperazione contenutoRisposta, CConfigurazioneProfiloCaronte profilo)
		{
			base.InterpretaRisultatoGenerale(contenutoRisposta, profilo);

			// The outcome list is built only after the base class has processed the result.
			UcListaEsiti uc_form = new UcListaEsiti(this.formRef, this.TipoOperazione, this.formRef);
			await uc_form.MostraEsiti(contenutoRisposta);
		}

		protected override bool CosaFareSeDemo(CConfigurazioneProfiloCaronte pProfilo)
		{
			base.CosaFareSeDemo(pProfilo);

			CComuniStatiche.ApriUrlVideoDemo("https://www.vendor.example/blog/adempi-agli-obblighi-previsti-dalla-normativa-con-il-servizio-privacy-del-condominio-", this.formRef, this, this.TipoOperazione, pProfilo);
			return false;
		}
	}
}
