/*
 * Associates an SDI code with the current credentials' fiscal subjects through
 * CGestoreAssociazioneSDI in the browser window. It then labels each subject's outcome with the
 * subject's name and shows the outcome list. Before delegating, OperazioneAsync checks that no
 * other operation is running and that subjects exist. The code comes from the sdi property of
 * CParamsAssociaSDIAssocia.
 */
using GecoWebScraping.Classi;
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using TestScrapingLauncher.Forms;
using static GecoWebScraping.Classi.OperazioniDisponibiliEnum;

namespace TestScrapingLauncher.Classi.Operazioni
{
	public class CLAssociaSDIAssocia : CLancioOperazioneBase
	{
		protected async override Task<CEsitoOperazione> OperazioneAsync(CCredenzialiCorrenti pCredenzialiCorrenti, CConfigurazioneProfiloCaronte pProfilo)
		{
			CEsitoOperazione risultato = new CEsitoOperazione();

			this.formRef.InizializzaProgressoElaborazione(this);   
			// If another operation is in progress, that KO result is returned as is and the
			// browser is not touched.
			var esito = CheckOperazioneInCorso();
			if (esito.esito == EsitoOperazioneEnum.KO)
			{
				return esito;
			}

			if (ParametriLancio.MostraBrowser) this.formRef.FinestraBrowser.Show();

			CParamsAssociaSDIAssocia pr = this.ParametriLancio as CParamsAssociaSDIAssocia;
			CGestoreAssociazioneSDI gestoreAssociazioneSDI = new CGestoreAssociazioneSDI(formRef.FinestraBrowser);
			// An empty subject list stops the run with KO and a description naming the operation,
			// and the association manager is not called.
			if (pCredenzialiCorrenti.listaSoggettiFiscali.Count == 0)
			{
				risultato.esito = EsitoOperazioneEnum.KO;
				risultato.descrizione = $"Impossibile eseguire l'operazione {NomeOperazione}";
				return risultato;
			}
			risultato = await gestoreAssociazioneSDI.AssociaSDI(pCredenzialiCorrenti.pUserName, pCredenzialiCorrenti.pPassword, pCredenzialiCorrenti.pCodPin, pCredenzialiCorrenti.listaSoggettiFiscali, pr.sdi, cancellationTokenSource.Token, pProfilo.codice_licenza, pProfilo.password_licenza, pr.AbilitaControlloServiziNeiGestori, pr.MostraBrowser, progress, pProfilo.tipologiaUtenza).ConfigureAwait(false);

			return risultato;
		}
		protected async override void InterpretaRisultatoGenerale(CEsitoOperazione contenutoRisposta, CConfigurazioneProfiloCaronte profilo)
		{
			base.InterpretaRisultatoGenerale(contenutoRisposta, profilo);

			foreach (var subEsito in contenutoRisposta.listaEsitiSoggetti)
			{
				// Matching on cf_piva ignores case: an outcome "abc123" with subject "ABC123"
				// named "Condominio X" becomes "abc123 - Condominio X". Unmatched or nameless
				// subjects keep the bare identifier.
				var nomeSoggetto = listaSoggettiFiscaliDaElaborare.Where(c => c.cf_piva.ToLower() == subEsito.identificativoSoggetto.ToLower()).Select(c => c.nome).FirstOrDefault();
				if (!string.IsNullOrEmpty(nomeSoggetto))
					subEsito.identificativoSoggetto = subEsito.identificativoSoggetto + " - " + nomeSoggetto;
			}

			UcListaEsiti uc_form = new UcListaEsiti(this.formRef, this.TipoOperazione, this.formRef);
			await uc_form.MostraEsiti(contenutoRisposta);

		}

		protected override void IstanziaParametriDefault()
		{
			base.IstanziaParametriDefault();

			// Output files, multiple profiles, reuse of the last parameters and the verify step
			// are all switched off.
			this.ParametriLancio = new CParamsAssociaSDIAssocia { ProduceFiles = false, AbilitaProfiliMultipli = false, UtilizzaUltimiParametriLancio = false, AbilitaOperazioneVerifica = false, ModalitaLancioOperazione = CModalitaLancioOperazioneEnum.Asincrona, MostraBrowser = settings.mostra_browser};
		}
	}
}
