/*
 * Wraps the client's calls to remote services behind one class, where each call returns a result
 * object carrying either the data or an error description. Most public methods look at the session
 * flag EseguitoDaLauncher. When it is set, they send a typed request over the named-pipe client
 * and wait up to the pipe timeout for the matching typed reply. Otherwise they call the HTTP web
 * service directly. StartClientNamedPipes must run before any pipe-path call, because those calls
 * use the client it creates, and the catch blocks turn every exception into an error result
 * instead of letting it escape.
 */
using GecoWebScraping.Classi;
using MessaggiTrayGeco;
using MessaggiTrayGeco.ClassiDati;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Forms;

using Newtonsoft.Json;

using RestSharp;
using TestScrapingLauncher.Classi.API;
using TMaxNamedPipes;
using CodicePerDLL.Classi.Dati;
using System.Linq;
using System.IO;

namespace TestScrapingLauncher.Classi
{
    /// <summary>
    /// Holds the pipe client and the base address for one HTTP call; the rest of its state lives in
    /// the shared AppCaronte.Session.
    /// </summary>
    public class CComunicazioni
    {
        /// <summary>
        /// Stays null until StartClientNamedPipes assigns it; a pipe-path method called before that
        /// fails, and its catch block returns the failure as an error result.
        /// </summary>
        private CNamedPipesClient _npClient = null;
        /// <summary>
        /// Reads the session on every access, so a value changed by ImpostaCanaliTesting is seen
        /// the next time the client is built.
        /// </summary>
        private string NomeCanaleNamedPipes { get { return AppCaronte.Session.NPName; } }
        /// <summary>
        /// Guid.Parse throws when the session string is not a valid GUID; in StartClientNamedPipes
        /// that exception becomes an error result.
        /// </summary>
        private Guid IdNamedPipes { get { return Guid.Parse(AppCaronte.Session.NPClientID); } }
        /// <summary>
        /// Passed on every InviaMessaggioEAttendiRisposta call as the number of seconds to wait for
        /// a reply, which is five minutes.
        /// </summary>
        private int _timeoutInSecondiInvioNamedPipes = 300;
        /// <summary>
        /// Base address used only by the HTTP branch of InviaDatiPrivacy; the public property below
        /// lets callers replace it before that call.
        /// </summary>
        private string _urlBaseCrmTMaxLab = "https://crm.example";
        public string urlBaseCrmTMaxLab { get { return _urlBaseCrmTMaxLab; } set { _urlBaseCrmTMaxLab = value; } }
        
        public CComunicazioni()
        {

        }


      
        /// <summary>
        /// Points the pipe name and client id in the session at the test values. It has effect only
        /// if it runs before the client is built, because the two properties above read the session
        /// when StartClientNamedPipes constructs it.
        /// </summary>
        public void ImpostaCanaliTesting() 
        {
            //imposto i canali corretti per il client
            AppCaronte.Session.NPName = AppCaronte.Session.CanaleComunicazioneTest;
            AppCaronte.Session.NPClientID = AppCaronte.Session.ClientIdTest;
        }


        /// <summary>
        /// Builds the pipe client from the session values, subscribes the receive handler and
        /// connects. It returns OK(true) on success, or an error carrying the connection's
        /// description. Calling it again replaces _npClient with a new client.
        /// </summary>
        public async Task<CEsitoOperazione<bool>> StartClientNamedPipes()
        {
            try
            {
                //imposto i canali corretti per il client
                if (AppCaronte.Session.EseguitoInDebugVisualStudio)
                {
                    // Runs only in a debug session, so the client connects on the test channel
                    // rather than the configured one.
                    ImpostaCanaliTesting();
                }
                _npClient = new CNamedPipesClient(NomeCanaleNamedPipes, IdNamedPipes);
                // The handler is attached before Connetti, so it is already in place once the
                // channel opens.
                _npClient.OnRicezioneMessaggio += _npClient_OnRicezioneMessaggio;
                var esito = await _npClient.Connetti();
                // A connection failure comes back as a result object, not an exception, so it is
                // checked here and its description passed through.
                if (!esito.IsOk)
                {
                    return CEsitoOperazione<bool>.CreaEsitoErrore(esito.descrizione);
                }
                return CEsitoOperazione<bool>.CreaEsitoOK(true);
            }
            catch (Exception ex)
            {
                // The message holds the calling function's name and the whole exception text,
                // stack trace included, since String.Format calls ToString on it.
                return CEsitoOperazione<bool>.CreaEsitoErrore(String.Format("Errore imprevisto in '{0}' - '{1}'", CUtility.GetFunzioneChiamante(),ex));
            }
        }

     

        private void _npClient_OnRicezioneMessaggio(CMessaggioNamedPipesBase obj)
        {
           
        }

        /// <summary>
        /// Asks for the licence's service information and returns the raw reply text. Over the pipe
        /// that text is the DatiServizi field of the reply; over HTTP it is the response body as
        /// received.
        /// </summary>
        public async Task<CEsitoOperazione<string>> ChiediInfoServizi(string pCodiceLicenza, string pPasswordLicenza, bool pServizi, bool pCondomini)
        {
            try
            {
                //se lanciato dal launcher
                if (AppCaronte.Session.EseguitoDaLauncher)
                {
                    // The two flags go into the message as booleans; the HTTP branch below sends
                    // them as "1"/"0" instead.
                    var request = new CMessaggioRichiestaInfoServizi()
                    {
                        Utente = pCodiceLicenza, Password = pPasswordLicenza, servizi = pServizi, condomini = pCondomini
                    };
                    var esito = await _npClient.InviaMessaggioEAttendiRisposta<CMessaggioRispostaInfoServizi>(request, _timeoutInSecondiInvioNamedPipes);
                    if (!esito.IsOk)
                    {
                        return CEsitoOperazione<string>.CreaEsitoErrore(esito.descrizione);
                    }
                    else
                    {
                        // Only DatiServizi is taken from the reply; its other fields are dropped.
                        return CEsitoOperazione<string>.CreaEsitoOK(esito.GetdatoAggiuntivoTipizzato().DatiServizi);
                    }
                }
                else
                {
                    // The HTTP branch also sends the running program's version, which the pipe
                    // message does not carry.
                    CRichiestaWebService w = new CRichiestaWebService("/script/verifica_servizio.php");
                    w.    AggiungiParametro("cod_cliente", pCodiceLicenza, TipoParametroEnum.normale)
                        .AggiungiParametro("pwd", pPasswordLicenza, TipoParametroEnum.normale)
                        .AggiungiParametro("servizi", pServizi ? "1" : "0", TipoParametroEnum.normale)
                        .AggiungiParametro("condomini", pCondomini ? "1" : "0", TipoParametroEnum.normale)
                        .AggiungiParametro("versione", Application.ProductVersion, TipoParametroEnum.normale);
                    // The body is returned without being parsed, so its content is not checked
                    // here.
                    string rispostaJson = await w.GetAsync();
                    return CEsitoOperazione<string>.CreaEsitoOK(rispostaJson);
                }
            }
            catch (Exception ex)
            {
                return CEsitoOperazione<string>.CreaEsitoErrore(String.Format("Errore imprevisto in '{0}' - '{1}'", CUtility.GetFunzioneChiamante(), ex));
            }
        }

        /// <summary>
        /// Sends a file of fiscal subjects, given by path. pAggiorna defaults to true and is sent
        /// as "1"/"0" over HTTP.
        /// </summary>
        public async Task<CEsitoOperazione<string>> InviaSoggettiFiscali(string pCodiceLicenza, string pPasswordLicenza, string pPercorsoFile, bool pAggiorna = true)
        {
            try
            {
                //se lanciato dal launcher
                if (AppCaronte.Session.EseguitoDaLauncher)
                {
                    // Only the path goes into the message; the receiving process is expected to
                    // read the file itself.
                    var request = new CMessaggioRichiestaFileXmlCondomini()
                    {
                        Utente = pCodiceLicenza,
                        Password = pPasswordLicenza,
                        PercorsoFile=pPercorsoFile,
                        Aggiorna=pAggiorna
                    };

                    var esito = await _npClient.InviaMessaggioEAttendiRisposta<CMessaggioRispostaFileXmlCondomini>(request, _timeoutInSecondiInvioNamedPipes);
                    if (!esito.IsOk)
                    {
                        return CEsitoOperazione<string>.CreaEsitoErrore(esito.descrizione);
                    }
                    else
                    {
                        // Success returns an empty string; the reply's content is not used.
                        return CEsitoOperazione<string>.CreaEsitoOK("");
                    }
                }
                else
                {
                    //lanciato dall'app
                    CRichiestaWebService w = new CRichiestaWebService("/api/filexml_condomini.php");
                    // The file is added as a file-type parameter, and its path is also passed to
                    // PostXMLSoggettiAsync below.
                    w.AggiungiParametro("file",pPercorsoFile, TipoParametroEnum.file);
					w.AggiungiParametro("aggiorna", pAggiorna ? "1" : "0", TipoParametroEnum.normale);

					// In debug mode the request parameters are shown before sending.
					if (CIstanzaScraping.modalitaDebug) { w.MostraParametri(); };
                    string rispostaJson = await w.PostXMLSoggettiAsync(pPercorsoFile);
                    return CEsitoOperazione<string>.CreaEsitoOK(rispostaJson);
                }
            }
            catch (Exception ex)
            {
                return CEsitoOperazione<string>.CreaEsitoErrore(String.Format("Errore imprevisto in '{0}' - '{1}'", CUtility.GetFunzioneChiamante(), ex));
            }
        }
       
        /// <summary>
        /// Asks for DURC data for a list of tax codes and returns it as a typed response. The pipe
        /// branch tags the request with its own applicativo value; the HTTP branch builds a JSON
        /// body instead.
        /// </summary>
        public async Task<CEsitoOperazione<CRispostaDurcAPI>> RichiestaDurc(string pCodiceLicenza, string pPasswordLicenza, List<string> pCodiciFiscali)
        {
            try
            {
                //se lanciato dal launcher
                if (AppCaronte.Session.EseguitoDaLauncher)
                {
                    var request = new CMessaggioRichiestaDurc()
                    {
                        Utente = pCodiceLicenza,
                        Password = pPasswordLicenza,
                        cod_fiscale = pCodiciFiscali,
                        applicativo = "caronte"
                    };

                    // The reply's RispostaDurc object is returned unchanged.
                    var esito = await _npClient.InviaMessaggioEAttendiRisposta<CMessaggioRispostaDurc>(request, _timeoutInSecondiInvioNamedPipes);
                    if (!esito.IsOk)
                    {
                        return CEsitoOperazione<CRispostaDurcAPI>.CreaEsitoErrore(esito.descrizione);
                    }
                    else
                    {
                        return CEsitoOperazione<CRispostaDurcAPI>.CreaEsitoOK(esito.GetdatoAggiuntivoTipizzato().RispostaDurc);
                    }
                }
                else
                {
                    //lanciato dall'app

                    CRichiestaWebService webServiceReq = new CRichiestaWebService("");
                    // The request object was created with an empty path; its base address and
                    // service name are set here from the session settings, so the call goes to
                    // "/geco" on that base.
                    webServiceReq.urlBase = AppCaronte.Session.settings.url_api_durc;
                    webServiceReq.nomeWebService = "/geco";

                    CRichiestaDurcAPI rd = new CRichiestaDurcAPI();
                    rd.cod_cliente = pCodiceLicenza;
                    rd.password = pPasswordLicenza;
                    // The tax codes are appended to the list held by the request object, not put
                    // in its place.
                    rd.cod_fiscale.AddRange(pCodiciFiscali);

                    // Indented formatting only changes whitespace in the JSON body.
                    string jsonRichiesta = JsonConvert.SerializeObject(rd, Newtonsoft.Json.Formatting.Indented);
                    string risposta = await webServiceReq.PostJSONAsync(jsonRichiesta);
                    // JsonConvert returns null for an empty or "null" body, and that case is
                    // rejected just below.
                    CRispostaDurcAPI risultato = JsonConvert.DeserializeObject<CRispostaDurcAPI>(risposta);
                    
                    if (risultato == null)
                    {
                        // The exception is caught by this method's own catch block, so the caller
                        // gets an error result whose text includes the full URL.
                        throw new Exception("Risposta del servizio non valida " + webServiceReq.urlCompleto);
                    }

                    return CEsitoOperazione<CRispostaDurcAPI>.CreaEsitoOK(risultato);
                }
            }
            catch (Exception ex)
            {
                return CEsitoOperazione<CRispostaDurcAPI>.CreaEsitoErrore(String.Format("Errore imprevisto in '{0}' - '{1}'", CUtility.GetFunzioneChiamante(), ex));
            }
        }

  
      
    
        /// <summary>
        /// Writes the privacy data file first and stops with its error if that fails. It then
        /// uploads the file over the pipe or by HTTP and returns a fixed success or error text.
        /// </summary>
        public async Task<CEsitoOperazione<string>> InviaDatiPrivacy(CConfigurazioneProfiloCaronte pProfilo, List<CSoggettoFiscale> pCondominiDaInviare)
        {
            try
            {
                // When no subject could be written, the builder returns an error, and its
                // description ends the call here.
                var fileRichiesta = CreazioneFileDatiPrivacy(pProfilo, pCondominiDaInviare);
                if (!fileRichiesta.IsOk)
                {
                    return CEsitoOperazione<string>.CreaEsitoErrore(fileRichiesta.descrizione);
                }
                // The builder stores the file path in datoAggiuntivo; "as string" gives null if
                // something else is there.
                string nomeFileInvio = fileRichiesta.datoAggiuntivo as string;

                //se lanciato dal launcher
                if (AppCaronte.Session.EseguitoDaLauncher)
                {
                    var request = new CMessaggioRichiestaUploadDatiPrivacy()
                    {
                        Utente = pProfilo.codice_licenza,
                        Password = pProfilo.password_licenza,
                        PercorsoFile = nomeFileInvio,
                    };

                    // Over the pipe only the path is sent, and a successful reply gives an empty
                    // string.
                    var esito = await _npClient.InviaMessaggioEAttendiRisposta<CMessaggioRispostaUploadDatiPrivacy>(request, _timeoutInSecondiInvioNamedPipes);
                    if (!esito.IsOk)
                    {
                        return CEsitoOperazione<string>.CreaEsitoErrore(esito.descrizione);
                    }
                    else
                    {
                        return CEsitoOperazione<string>.CreaEsitoOK("");
                    }
                }
                else
                {
                    //lanciato da test caronte
                    var client = new RestClient(urlBaseCrmTMaxLab);
                    // Licence code and password are added to the query string without encoding,
                    // and the file goes as form field "file".
                    var request = new RestRequest("/servizi/privacy/script/parser.php?cod_cliente=" + pProfilo.codice_licenza + "&password=" + pProfilo.password_licenza, Method.Get);
                    request.AddFile("file", nomeFileInvio);
                    // Only the HTTP status decides the outcome; the response body is not read.
                    var restResponse = await client.PostAsync(request);
                    if (restResponse.IsSuccessStatusCode)
                    {
                        return CEsitoOperazione<string>.CreaEsitoOK("Dati inviati correttamente");
                    }
                    return CEsitoOperazione<string>.CreaEsitoErrore("Errore durante l'invio dei dati privacy al crm (API)");
                }

            }
            catch (Exception ex)
            {
                return CEsitoOperazione<string>.CreaEsitoErrore(String.Format("Errore imprevisto in '{0}' - '{1}'", CUtility.GetFunzioneChiamante(), ex));
            }
        }

        /// <summary>
        /// Writes a pipe-separated text file with one "010" record for each selected subject and
        /// "020" records for its other privacy managers. It returns a result whose datoAggiuntivo
        /// is the file path. Subjects without an external data-protection manager are not written,
        /// and get an error entry of their own.
        /// </summary>
        private CEsitoOperazione CreazioneFileDatiPrivacy(CConfigurazioneProfiloCaronte pProfilo, List<CSoggettoFiscale> pCondominiDaInviare)
        {
            string nomeFileInvio = "";
            CEsitoOperazione esito = new CEsitoOperazione();
            try
            {
                bool almenoUnSoggettoPronto = false;
                // The folder sits under the Windows user folder and is created on first use;
                // CreateDirectory builds any missing parent folders too.
                string cartellaInvioDatiPrivacy = Path.Combine(CUtility.GetPercorsoCartellaUtenteWindows(), "InvioDatiPrivacy");
                if (!System.IO.Directory.Exists(cartellaInvioDatiPrivacy))
                {
                    System.IO.Directory.CreateDirectory(cartellaInvioDatiPrivacy);
                }
                // The file name is fixed, so each call writes over the file from the call before.
                nomeFileInvio = Path.Combine(cartellaInvioDatiPrivacy, "InvioDati.dat");

                // StreamWriter(path) creates or truncates the file, so it exists even when no
                // record is written.
                using (StreamWriter outputFile = new StreamWriter(nomeFileInvio))
                {
                    // Goes through every subject of the profile, enabled or not, and writes only
                    // those whose cf_piva is found in pCondominiDaInviare. Subjects are written in
                    // the profile's order, and a cf_piva listed twice in the input makes no
                    // difference.
                    foreach (var condomino in (pProfilo.GetListaSoggettiFiscali(soloSoggettiAbilitati: false)))
                    {
                        if (pCondominiDaInviare.FirstOrDefault(x => x.cf_piva == condomino.cf_piva) != null)
                        {
                            // The first manager of type resp_protez_dati_esterno provides the
                            // manager fields of the 010 record; any further ones of that type are
                            // ignored.
                            var respPrivacy = condomino.responsabili_privacy.FirstOrDefault(x => x.TipoResponsabile == TipoResponsabilePrivacy_Enum.resp_protez_dati_esterno);
                            if (respPrivacy == null)
                            {
                                // A missing manager marks only this subject as failed; the loop
                                // goes on with the others.
                                esito.AggiungiEsitoSoggetto(condomino.cf_piva, EsitoOperazioneEnum.errore, TipoErroreEnum.nessuno, "Nessun responsabile privacy principale trovato");
                            }
                            else
                            {

                                // Field order: "010", Id, condominium type (empty when null), then
                                // name, address, tax code, an always-empty field, contacts, and
                                // the manager's fields, ending with a trailing "|". Null strings
                                // join as empty text, so a missing value leaves an empty field
                                // without shifting the positions after it.
                                string outputLine = ("010" + "|" +
                                    (string.Format("{0}|", condomino.Id)) +
                                    (condomino.tipoCondominio == null ? "" : condomino.tipoCondominio.ToString()) + "|" +
                                    condomino.nome + "|" + 
                                    condomino.presso + "|" + condomino.indirizzo_con_civico + "|" + condomino.cap + "|" + 
                                    condomino.comune + "|" + condomino.provincia + "|" + 
                                    condomino.cf_piva + "|" + 
                                    "|" + 
                                    condomino.email + "|" + 
                                    condomino.telefono + "|" + condomino.cellulare + "|" + condomino.fax + "|" + 
                                    respPrivacy.Titolo + "|" + respPrivacy.RagioneSociale + "|" +
                                    respPrivacy.Presso + "|" + respPrivacy.indirizzo_con_civico + "|" + respPrivacy.CAP + "|" + 
                                    respPrivacy.DescrizioneComune + "|" + respPrivacy.Provincia + "|" + 
                                    respPrivacy.CodiceFiscale + "|" + respPrivacy.PartitaIVA + "|" + 
                                    respPrivacy.Email + "|" + respPrivacy.Telefono + "|" + respPrivacy.Cellulare + "|"
                                    );

                                outputFile.WriteLine(outputLine);
                                // One written subject is enough for the whole operation to count
                                // as ready.
                                almenoUnSoggettoPronto = true;

                                //qui dobbiamo iterare sulla lista dei responsabili che si chiama come quello sopra

                                //020|CAlf.|CNumerico|C|
                                int i = 0;
                                // Each manager of type "altro" gets a 020 line: name, type, note
                                // and a counter that restarts at 1 for every subject. For example,
                                // two such managers end in "|1" and "|2".
                                foreach (CResponsabilePrivacy res in condomino.responsabili_privacy.Where(x => x.TipoResponsabile == TipoResponsabilePrivacy_Enum.altro)) 
                                {
                                    i++;
                                    string outputLine2 = ("020" + "|" +
                                       res.RagioneSociale + "|" + string.Format("{0}|", res.TipoResponsabile) + res.CampoNoteAltroResponsabile + "|" + i.ToString());
                                    outputFile.WriteLine(outputLine2);
                                }
                                // The per-subject entry is keyed by cf_piva, the same key used in
                                // the error case above.
                                esito.AggiungiEsitoSoggetto(condomino.cf_piva, EsitoOperazioneEnum.pronto, TipoErroreEnum.nessuno, "Dati da inviare creati correttamente");
                            }
                        }
                    }
                }

                // With no subject written, the result is an error and datoAggiuntivo is not set,
                // which InviaDatiPrivacy relies on to stop.
                if (almenoUnSoggettoPronto)
                {
                    esito.esito = EsitoOperazioneEnum.pronto; esito.descrizione = "File dati privacy creato correttamente";
                    esito.datoAggiuntivo = nomeFileInvio;
                }
                else
                {
                    esito.esito = EsitoOperazioneEnum.errore; esito.descrizione = "Nessun dato da inviare";
                }

                return esito;
            }
            catch (Exception ex)
            {
                // An I/O failure or an error while building the lines ends up here. Entries
                // already added for each subject stay in the result.
                esito.AssegnaEsitoDaEccezione(ex, "Creazione file dati privacy da inviare crm");
            }
            return esito;
        }

        /// <summary>
        /// Loads the service catalogue into AppCaronte.Session.AnagraficaServizi and reports OK or
        /// an error. Unlike the other calls it always uses HTTP, whatever the launcher flag says.
        /// </summary>
        public async Task<CEsitoOperazione> GetAnagraficaServizi()
        {
            CEsitoOperazione esito = new CEsitoOperazione() { codiceErrore = TipoErroreEnum.nessuno, esito = EsitoOperazioneEnum.pronto, descrizione = "" };
            // For any other brand it returns the OK result at once and leaves the session
            // catalogue as it is.
            if (AppCaronte.Session.Brand != EnumBrandSoftware.TMaxLab)
            {
                return esito;
            }
            try
            {
                CRichiestaWebService w = new CRichiestaWebService("/api/servizi.php");
                w.AggiungiParametro("whois", "caronte", TipoParametroEnum.normale);
                if (CIstanzaScraping.modalitaDebug) { w.MostraParametri(); };
                string rispostaJson = await w.PostAsync();

                // A null or malformed body makes the loop below throw, and the catch block turns
                // that into an error result.
                CRispostaJsonAnagraficaServizi risposta=JsonConvert.DeserializeObject<CRispostaJsonAnagraficaServizi>(rispostaJson);
                //salvo anagrafica servizi in variabile di sessione
                esito.esito = EsitoOperazioneEnum.pronto;

                // The session list is replaced before the loop; if an entry fails part way, the
                // session keeps only the services added before the failure.
                AppCaronte.Session.AnagraficaServizi = new List<CServizio>();
                foreach (KeyValuePair<string, CServizioCrm> entry in risposta.Servizi)
                {
                    CServizio s = new CServizio();
                    s.codice = entry.Key;
                    s.nome = entry.Value.Nome;
                    s.descr = s.nome;
                    // The three flags are true only for the exact string "1"; "0", null or any
                    // other value gives false.
                    s.ha_gestione_condomini = entry.Value.Condomini == "1" ? true : false;
                    s.ha_gestione_fiscali = entry.Value.Fiscali == "1" ? true : false;
                    s.ha_gestione_ratei = entry.Value.Rateo == "1" ? true : false;
                    
                    //filtro le varianti demo, a caronte si vedono tutte, il launcher non deve vedere le demo 
                    if (s.codice == "CAR")
                    {
                        // The service with code "CAR" keeps all its variants, demo ones included.
                        s.varianti = entry.Value.Varianti.ToList();
                    }
                    else
                    {
                        // For every other service, variants whose code contains "DEMO"
                        // (case-sensitive) are removed. For example, variants "BASE" and
                        // "BASE_DEMO" leave only "BASE".
                        s.varianti = entry.Value.Varianti.Where(v => !v.CodiceVariante.Contains("DEMO")).ToList();
                    }

                    AppCaronte.Session.AnagraficaServizi.Add(s);
                }
            }
            catch (Exception ex)
            {
                esito.esito = EsitoOperazioneEnum.errore;
                // The message holds the whole exception text.
                esito.descrizione = String.Format("Errore durante la chiamata API che riceve dati anagrafiche servizi. ({0})", ex);
            }
            return esito;
        }


        /// <summary>
        /// Fetches one customer record by licence. The pipe reply is converted with FromLauncher;
        /// the HTTP reply is deserialized straight into the same type.
        /// </summary>
        public async Task<CEsitoOperazione<CRispostaJsonApiGetAnagraficaDaCrm>> GetAnagraficaClienteCrm(string pCodiceLicenza, string pPasswordLicenza)
        {
            //funzione che prova a prendere la scheda anagrafica cliente dal crm api

            try
            {
                //se lanciato dal launcher
                if (AppCaronte.Session.EseguitoDaLauncher)
                {
                    var request = new CMessaggioRichiestaAnaCliCaronte()
                    {
                        Utente = pCodiceLicenza,
                        Password = pPasswordLicenza
                    };

                    var esito = await _npClient.InviaMessaggioEAttendiRisposta<CMessaggioRispostaAnaCliCaronte>(request, _timeoutInSecondiInvioNamedPipes);
                    // There are two checks: this one for the pipe exchange itself, and the next
                    // for the outcome the launcher reports inside its reply.
                    if (!esito.IsOk)
                    {
                        return CEsitoOperazione<CRispostaJsonApiGetAnagraficaDaCrm>.CreaEsitoErrore(esito.descrizione);
                    }

                    var risposta=esito.GetdatoAggiuntivoTipizzato();
                    if (!risposta.Esito.IsOk)
                    {
                        return CEsitoOperazione<CRispostaJsonApiGetAnagraficaDaCrm>.CreaEsitoErrore(risposta.Esito.descrizione);
                    }
                    else
                    {
                        // GetdatoAggiuntivoTipizzato is called a second time to read Anagrafica;
                        // the value is the same as risposta.
                        return CEsitoOperazione<CRispostaJsonApiGetAnagraficaDaCrm>.CreaEsitoOK(CRispostaJsonApiGetAnagraficaDaCrm.FromLauncher(esito.GetdatoAggiuntivoTipizzato().Anagrafica));
                    }
                }
                else
                {
                    //lanciato dall'app
                    CRichiestaWebService w = new CRichiestaWebService("/api/dati_anagrafica.php");
                    // Code and password are joined with no separator before hashing; for example,
                    // "A1" and "x" hash the string "A1x". Only the hash is sent.
                    string codMd5 = CUtility.GetMD5Hash(pCodiceLicenza + pPasswordLicenza);
                    w.AggiungiParametro("stringamd5", codMd5, TipoParametroEnum.normale);
                    if (CIstanzaScraping.modalitaDebug) { w.MostraParametri(); };
                    string rispostaJson = await w.PostAsync();
                    // The deserialized object is returned as OK without a null check.
                    CRispostaJsonApiGetAnagraficaDaCrm risultato = JsonConvert.DeserializeObject<CRispostaJsonApiGetAnagraficaDaCrm>(rispostaJson);
                    return CEsitoOperazione<CRispostaJsonApiGetAnagraficaDaCrm>.CreaEsitoOK(risultato);
                }
            }
            catch (Exception ex)
            {
                return CEsitoOperazione<CRispostaJsonApiGetAnagraficaDaCrm>
                       .CreaEsitoErrore(String.Format("Errore imprevisto in '{0}' - '{1}'", CUtility.GetFunzioneChiamante(), ex));
            }
        }

        /// <summary>
        /// Gets the list of customer records, only over the pipe and only for the brand checked
        /// below. Code and password default to empty strings and are sent as given.
        /// </summary>
        public async Task<CEsitoOperazione<List<CRispostaJsonApiGetAnagraficaDaCrm>>>GetListaClientiGartevia(string pCodiceLicenza = "", string pPasswordLicenza = "")
        {
            //questo metodo viene usato solo dal Launcher Gartevia Server. Non richiamarlo per altri scopi
            try
            {
                // This only works through the launcher and for the Gartevia brand. Any other
                // combination returns an error before anything is sent.
                if (!AppCaronte.Session.EseguitoDaLauncher || AppCaronte.Session.Brand!=EnumBrandSoftware.Gartevia)
                {
                    return CEsitoOperazione<List<CRispostaJsonApiGetAnagraficaDaCrm>>.CreaEsitoErrore("Questa funzione è disponibile solo se Caronte è avviato tramite Launcher e per il brand Gartevia");
                }

                
                var request = new CMessaggioRichiestaGetClientiCaronte()
                {
                    Utente = pCodiceLicenza,
                    Password = pPasswordLicenza
                };

                // The reply is checked twice, as in GetAnagraficaClienteCrm: first the pipe
                // exchange, then the launcher's own outcome.
                var esito = await _npClient.InviaMessaggioEAttendiRisposta<CMessaggioRispostaGetClientiCaronte>(request, _timeoutInSecondiInvioNamedPipes);
                if (!esito.IsOk)
                {
                    return CEsitoOperazione<List<CRispostaJsonApiGetAnagraficaDaCrm>>.CreaEsitoErrore(esito.descrizione);
                }

                var risposta = esito.GetdatoAggiuntivoTipizzato();
                if (!risposta.Esito.IsOk)
                {
                    return CEsitoOperazione<List<CRispostaJsonApiGetAnagraficaDaCrm>>.CreaEsitoErrore(risposta.Esito.descrizione);
                }

                // Each record is converted with FromLauncher in the order received; an empty
                // Anagrafiche gives an OK result with an empty list.
                List<CRispostaJsonApiGetAnagraficaDaCrm> listaRisposta = new List<CRispostaJsonApiGetAnagraficaDaCrm>();
                foreach(var info in risposta.Anagrafiche) 
                {
                    listaRisposta.Add(CRispostaJsonApiGetAnagraficaDaCrm.FromLauncher(info));
                }
                return CEsitoOperazione<List<CRispostaJsonApiGetAnagraficaDaCrm>>.CreaEsitoOK(listaRisposta);

            }
            catch (Exception ex)
            {
                return CEsitoOperazione<List<CRispostaJsonApiGetAnagraficaDaCrm>>
                       .CreaEsitoErrore(String.Format("Errore imprevisto in '{0}' - '{1}'", 
                       CUtility.GetFunzioneChiamante(), ex));
            }
        }


        /// <summary>
        /// Gets the licence's condominiums. Pipe-path messages are mapped field by field into
        /// CCondominiDaCrm; the HTTP reply is deserialized straight into the response type.
        /// </summary>
        public async Task<CEsitoOperazione<CRispostaJsonApiCrmCondomini>>GetListaCondominiDaCrm(string pCodiceLicenza, string pPasswordLicenza)
        {
            try
            {
                CRispostaJsonApiCrmCondomini risultato = new CRispostaJsonApiCrmCondomini();

                //se lanciato dal launcher
                if (AppCaronte.Session.EseguitoDaLauncher)
                {
                    var request = new CMessaggioRichiestaGetCondomini()
                    {
                        Utente = pCodiceLicenza,
                        Password = pPasswordLicenza,
                        codice_licenza = pCodiceLicenza
                    };

                    var esito = await _npClient.InviaMessaggioEAttendiRisposta<CMessaggioRispostaGetCondomini>(request, _timeoutInSecondiInvioNamedPipes);
                    if (!esito.IsOk)
                    {
                        return CEsitoOperazione<CRispostaJsonApiCrmCondomini>.CreaEsitoErrore(esito.descrizione);
                    }
                    else
                    {
                        var r = esito.GetdatoAggiuntivoTipizzato();
                        // The list is created new, so the result holds only what this reply
                        // contains.
                        risultato.condomini = new List<CCondominiDaCrm>();
                        foreach (CCondominioMsg c in r.condomini)
                        {
                            // condominio_id is parsed with int.Parse, so a value that is not
                            // numeric throws and the whole call ends as an error. attivo and
                            // archiviato become 1 only when they equal true, and 0 otherwise. The
                            // address fields are read from c.indirizzo.
                            CCondominiDaCrm condominio = new CCondominiDaCrm()
                            {
                                idcondominio = int.Parse(c.condominio_id),
                                cf = c.codice_fiscale,
                                nome = c.nome_condominio,
                                attivo = (c.attivo == true) ? 1 : 0,
                                archiviato = (c.archiviato == true) ? 1 : 0,
                                indirizzo = c.indirizzo.via,
                                civico = c.indirizzo.civico,
                                localita = c.indirizzo.localita,
                                comune = c.indirizzo.comune,
                                provincia = c.indirizzo.provincia,
                                cap = c.indirizzo.cap,
                                lat = c.indirizzo.lat,
                                lng = c.indirizzo.lng,
                                presso = c.indirizzo.presso,
                                modificabile = c.modificabile
                            };
                             risultato.condomini.Add(condominio);
                        }
                        

                        return CEsitoOperazione<CRispostaJsonApiCrmCondomini>.CreaEsitoOK(risultato);
                    }
                }
                else
                {
                    //lanciato dall'app
                    CRichiestaWebService w = new CRichiestaWebService("/api/lista_condomini.php");
                    // Only the licence code is sent in this branch; the password parameter is not
                    // used here.
                    w.AggiungiParametro("cod_cliente", pCodiceLicenza, TipoParametroEnum.normale);
                    if (CIstanzaScraping.modalitaDebug) { w.MostraParametri(); };
                    string rispostaJson = await w.PostAsync();
                    // Whatever JsonConvert returns, null included, is wrapped as OK.
                    risultato = JsonConvert.DeserializeObject<CRispostaJsonApiCrmCondomini>(rispostaJson);
                    return CEsitoOperazione<CRispostaJsonApiCrmCondomini>.CreaEsitoOK(risultato);
                }
            }
            catch (Exception ex)
            {
                return CEsitoOperazione<CRispostaJsonApiCrmCondomini>.CreaEsitoErrore(String.Format("Errore imprevisto in '{0}' - '{1}'", CUtility.GetFunzioneChiamante(), ex));
            }
        }
    }

}
