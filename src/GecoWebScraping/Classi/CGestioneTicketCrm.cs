/*
 * Sends a support ticket to the CRM as a multipart form upload with up to five attached files, and
 * turns the server reply or any exception into a CEsitoOperazione.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Collections.Specialized;
using System.Runtime.CompilerServices;
using TestScrapingLauncher.Classi.API;

namespace GecoWebScraping.Classi
{
    public class CGestioneTicketCrm
    {
        public async Task<CEsitoOperazione> CreazioneTicketCrm(string pCodCliente, string pPwd, string pOggetto, string pMessaggio, List<string> pAllegati, GruppiTicketEnum pCodiceGruppo, PrioritaTicketEnum pPriorita = PrioritaTicketEnum.Base, bool pTicketPresente = true, bool pVerificaTesto = false)
        {
            CEsitoOperazione esito = new CEsitoOperazione(EsitoOperazioneEnum.OK, TipoErroreEnum.Nessuno, "Creazione ticket crm completata con successo.");

            CRichiestaWebService webServiceReq = new CRichiestaWebService("/api/crea_ticket.php");

            try {
                // A null list is treated as no attachments.
                if (pAllegati == null) {
                    pAllegati = new List<string>();
                }

                // More than five files ends the call with KO before any request is made.
                if (pAllegati.Count > 5) {
                    esito.esito = EsitoOperazioneEnum.KO;
                    esito.descrizione = "Sono ammessi al massimo 5 allegati";
                    return esito;
                }

                NameValueCollection nvc = new NameValueCollection();

                nvc.Add("cod_cliente", pCodCliente);
                nvc.Add("pwd", pPwd);
                nvc.Add("oggetto", pOggetto);
                nvc.Add("messaggio", pMessaggio);
                nvc.Add("codice_gruppo", pCodiceGruppo.ToString());
                // Priority is sent as the enum's integer value, and the flags below as "1" or "0".
                nvc.Add("priorita", Convert.ToInt32(pPriorita).ToString());
                nvc.Add("ticket_presente", pTicketPresente ? "1" : "0");
                nvc.Add("verifica_testo", pVerificaTesto ? "1" : "0");

                string risultato = CRichiestaWebService.UploadFilesToRemoteUrl(webServiceReq.urlCompleto, pAllegati.ToArray(), nvc);
                // The upload itself is synchronous; this await completes at once.
                await Task.CompletedTask;

                CRispostaJsonApiCrm resultFromServer = webServiceReq.DeserializzaRispostaAPI(risultato);
                // Success requires the reply text to equal "Ticket inviato" ignoring case; a null
                // contents throws here and ends in the catch branch.
                if (resultFromServer.contents.ToLower() == "Ticket inviato".ToLower()) {
                    esito.esito = EsitoOperazioneEnum.OK;
                    esito.datoAggiuntivo = resultFromServer;
                }
                else {
                    esito.esito = EsitoOperazioneEnum.KO;
                    // Any other reply becomes the KO description.
                    esito.descrizione = resultFromServer.contents ?? "";
                }
            }
            catch (Exception ex){
                esito.esito = EsitoOperazioneEnum.KO;
                // The description carries the full exception text, including its stack trace.
                esito.descrizione = $"Errore imprevisto durante la richiesta di creazione ticket. Errore: {ex}";
            }

            return esito;
        }
    }
}
