/*
 * Sends a fiscal telematic file to the crm's invio_file_telematico service, together with the
 * license code and password, the file type, the billing type and the comma-joined codes of the
 * chosen subjects. The outcome is a CEsitoOperazione that starts as KO. A missing file, an
 * unexpected reply or any exception leaves it KO with a description. Only the reply text "File
 * inviato", compared without regard to case, turns it OK.
 */
using GecoWebScraping.Classi;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;

namespace TestScrapingLauncher.Classi.API
{
    /// <summary>
    /// Invio dei file telematici fiscali al crm, che li elabora e prepara il preventivo del servizio.
    /// </summary>
    public class CApiHelperFiscali
    {
        public async Task<CEsitoOperazione> InvioFileTelematico(List<CSoggettoFiscale> pSoggetti, CConfigurazioneProfiloCaronte pProfilo, TipoFileFiscaleEnum pTipoFile, TipoFatturazioneEnum pTipoFatturazione, string pPercorsoFile)
        {
            CEsitoOperazione esito = new CEsitoOperazione(EsitoOperazioneEnum.KO, TipoErroreEnum.nessuno, "");
            try
            {
                // Checked before building the request, because PostAsync reads the file's bytes
                // into the multipart body and would otherwise throw there.
                if (string.IsNullOrEmpty(pPercorsoFile) || !File.Exists(pPercorsoFile))
                {
                    esito.descrizione = $"File telematico non trovato: '{pPercorsoFile}'";
                    return esito;
                }
                CRichiestaWebService w = new CRichiestaWebService("/api/invio_file_telematico.php");
                // Adding "file" as a file parameter makes PostAsync send multipart instead of form
                // urlencoded. An empty subject list sends "soggetti" as an empty value.
                w.AggiungiParametro("cod_cliente", pProfilo.codice_licenza, TipoParametroEnum.normale)
                    .AggiungiParametro("pwd", pProfilo.password_licenza, TipoParametroEnum.normale)
                    .AggiungiParametro("tipo_file", pTipoFile.ToString(), TipoParametroEnum.normale)
                    .AggiungiParametro("tipo_fatturazione", pTipoFatturazione.ToString(), TipoParametroEnum.normale)
                    .AggiungiParametro("soggetti", string.Join(",", pSoggetti.Select(s => s.cf_piva)), TipoParametroEnum.normale)
                    .AggiungiParametro("file", pPercorsoFile, TipoParametroEnum.file);
                // In debug mode the full url and every parameter are shown in a message box before
                // the request goes out.
                if (CIstanzaScraping.modalitaDebug) { w.MostraParametri(); };
                CRispostaJsonApiCrm risposta = w.DeserializzaRispostaAPI(await w.PostAsync());
                // A reply whose body deserializes to null is treated like a wrong reply through
                // the null-conditional. For example, contents "file inviato" is accepted, and
                // "File non valido" becomes the description.
                if (string.Equals(risposta?.contents, "File inviato", StringComparison.OrdinalIgnoreCase))
                {
                    esito.esito = EsitoOperazioneEnum.OK;
                    // The whole deserialized reply is handed back to the caller in datoAggiuntivo.
                    esito.datoAggiuntivo = risposta;
                }
                else
                {
                    esito.descrizione = risposta?.contents ?? "Risposta del servizio non valida";
                }
            }
            catch (Exception ex)
            {
                // Catches all exceptions, including the HttpRequestException that InviaAsync
                // throws for a non-2xx status with the status and body in its message. The full
                // exception text ends up in the description.
                esito.descrizione = $"Errore imprevisto durante l'invio del file telematico. Errore: {ex}";
            }
            return esito;
        }
    }
}
