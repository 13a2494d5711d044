/*
 * Builds one delegation request for each selected fiscal subject, pairing the subject's tax code
 * with its representative's tax code. It then sends the whole list through CGestoreFatture for
 * each profile that passes the checks, using the current credentials. A profile is skipped with a
 * red log line when it lacks user, password or PIN without SPID, or when it is not an
 * intermediary. Each send replaces the returned outcome, so the last profile sent decides the
 * result. The default launch parameters allow a single profile, pasting from Excel, asynchronous
 * launch, subject selection and ADE credentials, and limit the operation to CAF profiles.
 */
using System;
using System.Collections.Generic;

using System.Threading.Tasks;
using System.Drawing;
using Newtonsoft.Json;
using GecoWebScraping.Classi;
using System.Windows.Forms;

namespace TestScrapingLauncher.Classi
{
    public class CLAttivaDeleghe : CLancioOperazioneBase
    {
        /// <summary>
        /// Inizia richiesta deleghe verso i soggetti fiscali indicati:
        ///     invia richieste deleghe
        /// </summary>
        protected override async Task<CEsitoOperazione> OperazioneAsync(CCredenzialiCorrenti pCredenzialiCorrenti, CConfigurazioneProfiloCaronte pProfilo)
        {
            // Starts as a default outcome and is returned unchanged when no profile reaches the
            // send step, for example when every profile is skipped by the checks below.
            CEsitoOperazione result = new CEsitoOperazione();
            
            formRef.InizializzaProgressoElaborazione(this);
            formRef.SvuotaLog();

            
            // The list is built once, before the profile loop, so every profile that passes the
            // checks sends the same requests; an empty selection gives an empty list.
            List<CRichiestaDelega> listaRichiesteDelega = new List<CRichiestaDelega>();
            foreach (CSoggettoFiscale sf in this.listaSoggettiFiscaliDaElaborare)
            {
                CRichiestaDelega richiesta = new CRichiestaDelega();
                richiesta.CodiceFiscaleCondominio = sf.cf_piva;
                richiesta.CodiceFiscaleAmministratore = sf.codice_fiscale_rappresentante;
                listaRichiesteDelega.Add(richiesta);
            }


            foreach (CConfigurazioneProfiloCaronte profilo in profiliDaElaborare)
            {
                formRef.AbilitaDisabilitaMostraBrowserInBaseAProfilo(profilo, true);

                // Lets the form process pending window messages, such as the browser visibility
                // change just made, before the awaited pre-launch checks start.
                Application.DoEvents();

                // With SPID login the stored user, password and PIN are not checked; otherwise any
                // blank field skips this profile.
                if (!profilo.usa_SPID)
                {
                    if ((profilo.utente == "" || profilo.password == "" || profilo.pin == ""))
                    {
                        Logga("Inserire utente,password e codice pin.", Color.Red);
                        continue;
                    }
                }

                if (profilo.tipologiaUtenzaEnum != TipologiaUtenza_Enum.Intermediario)
                {
                    Logga("Questa funzione è disponibile attualmente solo per utenti intermediari / commercialisti", Color.Red);
                    continue;
                }


                // The browser and the profile are prepared only when this check succeeds; a failed
                // check skips the profile without logging here.
                bool verifica = await formRef.VerificaEInizializzaPreLancio(profilo);
                if (verifica)
                {
                    DateTime timer = DateTime.Now;

                    CGestoreFatture gestoreFatture = new CGestoreFatture(formRef.FinestraBrowser);


                    // This checks the credentials' subject list, not listaRichiesteDelega; when it
                    // is empty, an error is returned at once and the remaining profiles are not
                    // processed.
                    if (pCredenzialiCorrenti.listaSoggettiFiscali.Count == 0)
                    {
                        result.esito = EsitoOperazioneEnum.Errore;
                        result.descrizione = $"Impossibile eseguire l'operazione {NomeOperazione}";
                        return result;
                    }

                    // The result of each call overwrites the previous one. ConfigureAwait(false)
                    // lets the continuation, including the elapsed-time log below, run off the UI
                    // thread.
                    result = await gestoreFatture.InviaRichiesteDelegheAsync(pCredenzialiCorrenti.pUserName, pCredenzialiCorrenti.pPassword, pCredenzialiCorrenti.pCodPin,
                        "",
                        pCredenzialiCorrenti.pCodiceSegreto, listaRichiesteDelega, cancellationTokenSource.Token,
                        settings.mostra_browser).ConfigureAwait(false);


                    // Elapsed seconds are measured from the moment the pre-launch check succeeded,
                    // so the time includes building the invoice manager.
                    Logga("Fine lavoro. Tempo trascorso = " + (DateTime.Now - timer).TotalSeconds.ToString(), Color.Green);

                }



            }

            return result;
        }

        protected override void IstanziaParametriDefault()
        {
            base.IstanziaParametriDefault();

            CParamAttivaDeleghe paramAttivaDeleghe = new CParamAttivaDeleghe();
            paramAttivaDeleghe.AbilitaProfiliMultipli = false;
            paramAttivaDeleghe.AbilitaIncollaDaExcel = true;
            paramAttivaDeleghe.ModalitaLancioOperazione = CModalitaLancioOperazioneEnum.Asincrona;
            paramAttivaDeleghe.MostraBrowser = settings.mostra_browser;

            paramAttivaDeleghe.AbilitaSceltaCondomini = true;
            paramAttivaDeleghe.RichiedeCredenzialiAde = true;

            paramAttivaDeleghe.SoloProfiliCaf = true;

            this.ParametriLancio = paramAttivaDeleghe;
        }

        protected override bool CosaFareSeDemo(CConfigurazioneProfiloCaronte pProfilo)
        {
            // The base result is not used: after opening the demo video, false is returned in
            // every case.
            bool result = base.CosaFareSeDemo(pProfilo);
            CComuniStatiche.ApriUrlVideoDemo(@"https://www.youtube.com/watch?v=601LkZm50EU", formRef, this, TipoOperazione, pProfilo);
            return false;
        }


    }

    public class CParamAttivaDeleghe : CParametriLancioOperazioneBase
    {
    }
}
