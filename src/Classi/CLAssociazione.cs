/*
 * Runs the operation that associates fiscal subjects (condominiums) with the profile on the
 * Agenzia delle Entrate site, or only checks existing associations. The work is delegated to
 * browser-driven managers in the form's browser window. OperazioneAsync validates the
 * preconditions, then either calls CGestoreVerificaIncarichi to compare the site's condominium
 * list with the chosen subjects, or calls CGestoreAssociazioneCondomini to request activation and
 * write files to a dedicated subfolder. The launch parameters and the subjects used are saved to
 * configuration so the next run finds them again.
 */
using GecoWebScraping.Classi;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows.Forms;
using TestScrapingLauncher.Classi;
using Microsoft.Web.WebView2.WinForms;
using static GecoWebScraping.Classi.CWebDriver;
using System.Web;

namespace TestScrapingLauncher.Classi {
    public class CLAssociazione : CLancioOperazioneBase {

        /// <summary>
        /// Delegates the folder reachability check to CUtility, passing false as its second
        /// argument.
        /// </summary>
        protected override string GetErroriVerificaCartelle(string folderName) {
            return CUtility.VerificaSeCartellaRaggiungibile(folderName, false);
        }

        /// <summary>
        /// memorizzo in configurazione i soggetti fiscali, per essere sicuro che nella volta successiva ritrovi i soggetti che esistevano, visto che li uso come comodo riferimento
        /// </summary>
        protected override void SalvataggioUltimiParametriLancio() {
            // The base save runs first, and the two lists set afterwards overwrite whatever it
            // stored there. Only then is the configuration persisted.
            base.SalvataggioUltimiParametriLancio();
            ultimiParametriLancio.listaNomiProfili = profiliDaElaborare.Select(x => x.nome).ToList();
            // Only the cf_piva codes are stored, not the whole subject objects.
            ultimiParametriLancio.listaCfSoggetti = listaSoggettiFiscaliDaElaborare.Select(x => x.cf_piva).ToList();
            CComuniStatiche.SalvaConfigurazione();
        }

        /// <summary>
        /// specifico per questa operazione, i file vengono salvati in una sottocartella dedicata
        /// </summary>
        /// <param name="profilo"></param>
        /// <returns></returns>
        protected override string OttieniPercorsoCartella(CConfigurazioneProfiloCaronte profilo) {
            // The subfolder is appended to the base path. A base path of X\Profilo becomes
            // X\Profilo\RichiestaPIN.
            return Path.Combine(base.OttieniPercorsoCartella(profilo), "RichiestaPIN");
        }


        protected override CEsitoOperazione OperazioneSync(CCredenzialiCorrenti pCredenzialiCorrenti, CConfigurazioneProfiloCaronte pProfilo) {
            // The sync path always returns an error. This operation is set to asynchronous launch
            // mode in IstanziaParametriDefault.
            return new CEsitoOperazione { esito = EsitoOperazioneEnum.errore, descrizione = "Operazione sincrona non implementata" };
        }

        /// <summary>
        /// The order of checks is: operation already running, then empty subject list, then missing
        /// fiscal code. Each failure returns before any browser work starts. Afterwards the result
        /// comes wholly from the chosen manager, plus per-subject outcomes in verification mode.
        /// </summary>
        protected override async Task<CEsitoOperazione> OperazioneAsync(CCredenzialiCorrenti pCredenzialiCorrenti, CConfigurazioneProfiloCaronte pProfilo) {
            CEsitoOperazione ret = new CEsitoOperazione();
            formRef.InizializzaProgressoElaborazione(this);
            // verifica se esiste già un'operazione in corso, in tal caso blocco l'operazione
            CEsitoOperazione esitoCheck = CheckOperazioneInCorso();
            if (esitoCheck.esito == EsitoOperazioneEnum.errore) {
                return esitoCheck;
            }

            if (ParametriLancio.MostraBrowser) {
                // mostro browser
                formRef.FinestraBrowser.Show();

            }
            // The cast relies on IstanziaParametriDefault having stored a
            // CParametriLancioOperazioneAssociazione in ParametriLancio.
            var par = ParametriLancio as CParametriLancioOperazioneAssociazione;

            // This count is on the credentials' listaSoggettiFiscali, while the requests below are
            // built from listaSoggettiFiscaliDaElaborare.
            if (pCredenzialiCorrenti.listaSoggettiFiscali.Count == 0) {
                ret.esito = EsitoOperazioneEnum.errore;
                ret.descrizione = $"Impossibile eseguire l'operazione {NomeOperazione}";

                return ret;
            }

            // The activation call needs the fiscal code of the legal representative or delegate,
            // so an empty or null value stops the run.
            if (string.IsNullOrEmpty(pCredenzialiCorrenti.pCodiceFiscale)) {
                ret.esito = EsitoOperazioneEnum.errore;
                ret.descrizione = $"Impossibile eseguire l'operazione {NomeOperazione} senza il codice fiscale del legale rappresentante/incaricato";
                return ret;
            }


            // One activation request per selected subject, keyed only by its cf_piva. The list is
            // built in both modes but used only by the real activation.
            List<CRichiestaAttivazioneCondominio> richiesteAttivazione = new List<CRichiestaAttivazioneCondominio>();
            foreach (var item in listaSoggettiFiscaliDaElaborare) {
                richiesteAttivazione.Add(new CRichiestaAttivazioneCondominio() { CodiceFiscaleCondominio = item.cf_piva });
            }
            if (soloVerifica) {
                // sono in modalità verifica incarichi
                var gestoreVerifica = new CGestoreVerificaIncarichi(formRef.FinestraBrowser);
                // ConfigureAwait(false) lets the code after the await resume off the UI thread.
                // The manager's listaCondomini is read after it returns.
                ret = await gestoreVerifica.VerificaIncarichi(
                        pCredenzialiCorrenti.pUserName,
                        pCredenzialiCorrenti.pPassword,
                        pCredenzialiCorrenti.pCodPin,
                        cancellationTokenSource.Token,
                        pProfilo.codice_licenza,
                        pProfilo.password_licenza,
                        par.AbilitaControlloServiziNeiGestori,
                        par.MostraBrowser, 
                        progress).ConfigureAwait(false);
                // Any outcome other than tuttoOK from verification is returned unchanged, with no
                // per-subject outcomes.
                if (ret.esito != EsitoOperazioneEnum.tuttoOK) {
                    return ret;
                }
                // Provo a verificare se riesco a verificare quali condomini sono stati associati
                if (gestoreVerifica.listaCondomini != null && gestoreVerifica.listaCondomini.Count > 0) {
                    foreach (var item in listaSoggettiFiscaliDaElaborare) {
                        if (gestoreVerifica.listaCondomini.Contains(item.cf_piva)) {
                            ret.AggiungiEsitoSoggetto(item.cf_piva, EsitoOperazioneEnum.tuttoOK, TipoErroreEnum.none, "Il soggetto fiscale " + item.nome + " risulta associato correttamente nel sito dell'Agenzia delle Entrate", true);
                        } else {
                            ret.AggiungiEsitoSoggetto(item.cf_piva, EsitoOperazioneEnum.errore, TipoErroreEnum.errore, "Il soggetto fiscale " + item.nome + " non risulta associato al profilo " + pProfilo.nome + " nel sito dell'Agenzia delle Entrate", true);

                        }
                    }
                } else {
                    // A null or empty extracted list makes the whole verification fail. The
                    // manager's successful result is discarded.
                    return new CEsitoOperazione() { esito = EsitoOperazioneEnum.errore, descrizione = $"Impossibile verificare l'associazione dei condomini perchè non è stato possibile estrarre i condomini dal sito AdE" };
                }
            } else {
                // Real mode passes the profile's RichiestaPIN folder, so any files it writes go
                // there.
                var gestoreAssociazione = new CGestoreAssociazioneCondomini(formRef.FinestraBrowser);
                // sono in modalità REALE
                ret = await gestoreAssociazione.AttivaCondomini(
                       pCredenzialiCorrenti.pUserName,
                       pCredenzialiCorrenti.pCodiceFiscale,
                       pCredenzialiCorrenti.pPassword,
                       pCredenzialiCorrenti.pCodPin,
                       richiesteAttivazione,
                       cancellationTokenSource.Token,
                       pProfilo.codice_licenza,
                       pProfilo.password_licenza,
                       par.AbilitaControlloServiziNeiGestori,
                       par.MostraBrowser, 
                       OttieniPercorsoCartella(pProfilo),
                       progress).ConfigureAwait(false);
            }


            return ret;
        }

        /// <summary>
        /// The base method runs first, then the results list is shown. As an async void method it
        /// cannot be awaited.
        /// </summary>
        protected override async void InterpretaRisultatoGenerale(CEsitoOperazione contenutoRisposta, CConfigurazioneProfiloCaronte profilo) {
            base.InterpretaRisultatoGenerale(contenutoRisposta, profilo);
            UcListaEsiti ucEsiti = new UcListaEsiti(formRef, TipoOperazione, formRef);
            await ucEsiti.MostraEsiti(contenutoRisposta);
        }

        protected override void IstanziaParametriDefault() {
            base.IstanziaParametriDefault();
            CParametriLancioOperazioneAssociazione param = new CParametriLancioOperazioneAssociazione();
            // Files are produced, which is why a folder path is passed to the activation manager.
            param.ProduceFiles = true;
            param.AbilitaProfiliMultipli = false;
            // The last launch parameters are not reused even though
            // SalvataggioUltimiParametriLancio stores them.
            param.UtilizzaUltimiParametriLancio = false;
            // Enables the verification-only mode that sets soloVerifica.
            param.AbilitaOperazioneVerifica = true;
            param.ModalitaLancioOperazione = CModalitaLancioOperazioneEnum.Asincrona;
            // Browser visibility follows the user's settings, and OperazioneAsync shows the
            // browser window only when this is true.
            param.MostraBrowser = settings.mostra_browser;
            param.RichiediCodiceFiscale = true;
            ParametriLancio = param;
        }


        /// <summary>
        /// In demo mode the operation's video page is opened instead. Returning false is what this
        /// override hands back after the base call.
        /// </summary>
        protected override bool CosaFareSeDemo(CConfigurazioneProfiloCaronte pProfilo) {
            base.CosaFareSeDemo(pProfilo);
            // apro la pagina di imposta video
            CComuniStatiche.ApriUrlVideoDemo("https://www.youtube.com/watch?v=601LkZm50EU", formRef, this, TipoOperazione, pProfilo);
            return false;
        }
    }

    /// <summary>
    /// Carries no extra members. It only gives this operation its own parameter type for the cast
    /// in OperazioneAsync.
    /// </summary>
    public class CParametriLancioOperazioneAssociazione : CParametriLancioOperazioneBase {
    }
}
