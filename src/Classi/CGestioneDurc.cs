/*
 * Keeps a local LiteDB record of suppliers' DURC status and documents, fed by a remote licence
 * service, a listing API and outgoing PEC requests. RichiediInfoDurcAPI asks the service about a
 * set of fiscal codes. It upserts one document per supplier into the "durcCollection" collection
 * and stores any returned base64 document in the "filesDurc" file storage under the id "$" plus
 * the fiscal code. The read methods query that same collection. The GetFileDurc overloads extract
 * stored files by that id into a per-user "filesDurc" folder, rejecting names that resolve outside
 * it. Most methods catch exceptions and return a CEsitoOperazione marked ErroreGestito rather than
 * throwing.
 */
using GecoWebScraping.Classi;
using GecoWebScraping.Classi.Dati;
using LiteDB;
using MessaggiTrayGeco.ClassiDati;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using TestScrapingLauncher.Classi.API;
using TestScrapingLauncher.Classi.Automapper.Dto;
using Telerik.WinControls.UI;

namespace TestScrapingLauncher.Classi
{
    /// <summary>
    /// Declares no fields of its own; each call reaches the shared session (AppCaronte.Session) for
    /// settings and the communication manager, and the methods that touch the database open a fresh
    /// LiteDB connection in a using block.
    /// </summary>
    public class CGestioneDurc
    {
        /// <summary>
        /// Any failure ends the whole loop in the catch, whether a non-OK service reply, invalid
        /// base64 or a database error; suppliers handled before the failure stay written. The
        /// returned esito carries only the outcome, with no additional data.
        /// </summary>
        public async Task<CEsitoOperazione> RichiediInfoDurcAPI(List<CInfoFornitore> pListaFornitori, CConfigurazioneProfiloCaronte pProfilo)
        {
            CEsitoOperazione esito = new CEsitoOperazione(EsitoOperazioneEnum.OK, TipoErroreEnum.Nessuno, "Richiesta info durc completata con successo");

            // Only the fiscal codes are sent to the service; the descriptions in pListaFornitori
            // are used later to name the stored records.
            var listaCodiciFiscali = pListaFornitori.Select(x => x.codiceFiscale).ToList();

            try
            {
                 // The licence code and password come from the profile and are passed with every
                 // request.
                 var esitoRisposta = await AppCaronte.Session.GestoreComunicazioni.RichiestaDurc(pProfilo.codice_licenza, pProfilo.password_licenza, listaCodiciFiscali);
                 // A non-OK reply is turned into an exception so it reaches the single catch
                 // below, which sets ErroreGestito and embeds the service's own description.
                 if(!esitoRisposta.IsOk)
                 {
                    throw new Exception($"Risposta del servizio non valida: {esitoRisposta.descrizione}");
                 }

                 var datiRisposta = esitoRisposta.datoAggiuntivo;

                //Salvo le informazioni sul db
                using (var db = CLiteDB.getLiteDBConnection())
                {
                    var mapper = CAutomapperConfig.getAutomapperConf().CreateMapper();

                    foreach (var ric in datiRisposta.richiedenti)
                    {
                        var collection = db.GetCollection<CDurcFornitoriDTO>("durcCollection");
                        // Matching lowercases both sides, so "abc" and "ABC" hit the same stored
                        // record; FirstOrDefault takes the first one if several exist.
                        var fornitore = collection.Find(x => x.CodiceFiscalePiva.ToLower() == ric.cf.ToLower()).FirstOrDefault();

                        if (fornitore == null)
                        {
                            // Create new entity
                            var durcFornitore = new CDurcFornitori();
                            durcFornitore.CodiceFiscalePiva = ric.cf;
                            // The description is taken from the caller's list by exact,
                            // case-sensitive fiscal code, and is empty when no entry matches, even
                            // though the record lookup above ignored case.
                            durcFornitore.Descrizione = pListaFornitori.Where(x => x.codiceFiscale == ric.cf).FirstOrDefault()?.descrizione ?? "";
                            durcFornitore.DataUltimaRichiesta = CUtility.String2DateTime(ric.richiesta?.data_richiesta);
                            durcFornitore.DataScadenza = CUtility.String2DateTime(ric.richiesta?.durc?.data_scadenza);
                            // A supplier without request data is stored as never requested.
                            durcFornitore.Stato = (CStatoDurcFornitoreEnum)(ric.richiesta?.esito ?? (int)CStatoDurcFornitoreEnum.Durc_Mai_Richiesto);
                            // When the reply has no file name, string.Format renders the null
                            // argument as empty, so a code X becomes "X_".
                            durcFornitore.NomeFile = string.Format("{0}_{1}", ric.cf, ric.richiesta?.durc?.nome_file);

                            // The entity is mapped to its DTO form before insert, since the
                            // collection stores CDurcFornitoriDTO documents.
                            var durcFornitoreDTO = mapper.Map<CDurcFornitoriDTO>(durcFornitore);
                            collection.Insert(durcFornitoreDTO);
                        }
                        else
                        {
                            // The dates and the state are overwritten only when the response carries
                            // them, so a reply without a new request or expiry keeps the stored values
                            // instead of resetting them to the empty date.
                            if(ric.richiesta?.data_richiesta != null)
                                fornitore.DataUltimaRichiesta = CUtility.String2DateTime(ric.richiesta?.data_richiesta);
                            if(ric.richiesta?.durc?.data_scadenza != null)
                                fornitore.DataScadenza = CUtility.String2DateTime(ric.richiesta?.durc?.data_scadenza);
                            if(ric.richiesta?.esito != null)
                                fornitore.Stato = (CStatoDurcFornitoreEnum)ric.richiesta.esito;
                            // Unlike the dates, the description is always rewritten, so a supplier
                            // absent from pListaFornitori ends up with an empty description.
                            fornitore.Descrizione = pListaFornitori.Where(x => x.codiceFiscale == ric.cf).FirstOrDefault()?.descrizione ?? "";

                            // The fetched DTO is written back whole, with the changes applied
                            // above.
                            collection.Update(fornitore);
                        }

                        //Scrivo il file durc
                        if(ric.richiesta?.durc?.file != null)
                        {
                            // Files live in LiteDB file storage, separate from the collection.
                            // Each is keyed by "$" plus the fiscal code exactly as the reply wrote
                            // it, the same key form both GetFileDurc overloads look up.
                            var storage = db.GetStorage<string>("filesDurc");
                            // Invalid base64 throws here and, through the outer catch, stops
                            // processing of the remaining suppliers.
                            using (MemoryStream memoryStream = new MemoryStream(Convert.FromBase64String(ric.richiesta?.durc.file)))
                            {
                                // The stored file name is nome_file from the reply, not the "cf_"
                                // NomeFile kept on the record; GetFileDurc later uses this name
                                // for the file on disk.
                                storage.Upload(string.Format("${0}", ric.cf), ric.richiesta?.durc?.nome_file, memoryStream);
                            }
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                esito.esito = EsitoOperazioneEnum.ErroreGestito;
                esito.descrizione = string.Format("Errore imprevisto durante la Richiesta info durc. Errore: {0}", ex.Message);
            }

            return esito;
        }

        /// <summary>
        /// Restituisce le informazioni relative al durc di un codice fiscale idicato
        /// </summary>
        /// <param name="pCodiceFiscalePiva"></param>
        /// <returns></returns>
        public CEsitoOperazione getInfoDurc(string pCodiceFiscalePiva)
        {
            CEsitoOperazione esito = new CEsitoOperazione(EsitoOperazioneEnum.OK, TipoErroreEnum.Nessuno, "Richiesta info durc completata con successo");

            try
            {
                using (var db = CLiteDB.getLiteDBConnection())
                {
                    var mapper = CAutomapperConfig.getAutomapperConf().CreateMapper();
                    var collection = db.GetCollection<CDurcFornitoriDTO>("durcCollection");
                    // The fiscal code is used as the document id, and the lookup compares it
                    // exactly, unlike the case-insensitive search used when saving.
                    var fornitore = collection.FindById(pCodiceFiscalePiva);
                    var durcFornitore = mapper.Map<CDurcFornitori>(fornitore);

                    // A code never saved still yields an OK result, carrying an empty record from
                    // CDurcFornitori_CreaVuoto in datoAggiuntivo instead of null.
                    if (durcFornitore == null)
                        durcFornitore = CDurcFornitori.CDurcFornitori_CreaVuoto(pCodiceFiscalePiva);

                    esito.datoAggiuntivo = durcFornitore;
                }

            }
            catch (Exception ex)
            {
                esito.esito = EsitoOperazioneEnum.ErroreGestito;
                esito.descrizione = string.Format("Errore imprevisto durante la richiesta info durc. Errore: {0}", ex.Message);
            }

            return esito;
        }

        /// <summary>
        /// Loads the whole collection and filters in memory. On error the esito is ErroreGestito
        /// and the returned list is empty, because it is assigned only after both filters succeed.
        /// </summary>
        public (CEsitoOperazione, List<CDurcFornitori>) getTuttiInfoDurc(DateTime? pDallaData, DateTime? pAllaData, List<CStatoDurcFornitoreEnum> pFiltroStati)
        {
            CEsitoOperazione esito = new CEsitoOperazione(EsitoOperazioneEnum.OK, TipoErroreEnum.Nessuno, "Richiesta info durc completata con successo");
            List<CDurcFornitori> listaDurc = new List<CDurcFornitori>();

            try
            {
                using (var db = CLiteDB.getLiteDBConnection())
                {
                    var mapper = CAutomapperConfig.getAutomapperConf().CreateMapper();
                    var collection = db.GetCollection<CDurcFornitoriDTO>("durcCollection");
                    var listaDto = collection.FindAll().ToList();

                    // The date window applies only when both bounds are given; with either missing
                    // no date filtering occurs. Bounds are inclusive, and never-requested records
                    // (DateTime.MinValue) always pass. Example: a 1–31 March window keeps one
                    // requested on 10 March and one never requested, and drops one requested on 2
                    // April.
                    if(pDallaData != null && pAllaData != null)
                    {
                        listaDto = listaDto.Where(x => (x.DataUltimaRichiesta >= pDallaData && x.DataUltimaRichiesta <= pAllaData) || x.DataUltimaRichiesta == DateTime.MinValue).ToList();
                    }
                    // An empty state list means no state filter; a null list throws and ends in
                    // the catch with an empty result.
                    if(pFiltroStati.Count > 0)
                    {
                        listaDto = listaDto.Where(x => pFiltroStati.Contains(x.Stato)).ToList();
                    }

                    listaDurc = mapper.Map<List<CDurcFornitori>>(listaDto);
                }

            }
            catch (Exception ex)
            {
                esito.esito = EsitoOperazioneEnum.ErroreGestito;
                esito.descrizione = string.Format("Errore imprevisto durante la richiesta info durc. Errore: {0}", ex.Message);
            }

            return (esito, listaDurc);
        }

        /// <summary>
        /// Sends one PEC message per distinct subject/supplier combination and, for each successful
        /// send, stamps the local record's last request date. Without a usable PEC account it shows
        /// a message box and returns ErroreGestito before anything is sent.
        /// </summary>
        public async Task<CEsitoOperazione> inviaRichiestaDurcViaPEC(CConfigurazioneProfiloCaronte pProfilo, List<CDatiFattura> pDatiFatture)
        {
            CEsitoOperazione esito = new CEsitoOperazione(EsitoOperazioneEnum.OK, TipoErroreEnum.Nessuno, "Invio richiesta durc via Pec completata con successo");

            if(!pProfilo.IsAccountPecConfigurato())
            {
                esito.esito = EsitoOperazioneEnum.ErroreGestito;
                esito.descrizione = "Attenzione. Non è stato configurato un account PEC valido. Impossibile inviare la richiesta di DURC via PEC";
                esito.titolo = "Attenzione";
                CUtility.CaronteMessageBox(esito);

                return esito;
            }

            try
            {
                // Distinct on the anonymous type compares all three fields, so the same supplier
                // invoiced to two condominiums gets two messages. PartitaIvaFornitore only affects
                // this key and is not written into the message.
                var listaFornitori = pDatiFatture.Select(x => new { x.CodiceSoggettoFiscale, x.PartitaIvaFornitore, x.IdentificativoFornitore }).Distinct().ToList();

                // The destination PEC address comes from the session settings, not from the
                // profile, and is the same for every message.
                var pecRichiesteDurc = AppCaronte.Session.settings.pec_richieste_durc;

                var gestorePEC = new CGestorePEC();

                foreach (var item in listaFornitori)
                {
                    // The leading key/value lines carry placeholders, replaced below with the
                    // condominium's fiscal code, the supplier's identifier and the licence code;
                    // the fixed text follows them.
                    var corpoMessaggioTemplate = @"codice_fiscale_condominio: <!!!codice_fiscale_condominio!!!>
codice_fiscale_durc: <!!!codice_fiscale_fornitore!!!>
codice_licenza: <!!!codice_licenza!!!>
applicativo: caronte

Siamo a richiedere, per conto del condomino indicato, il DURC ( Documento Unico di Regolarità Contributiva ), in corso di validità alla data di oggi, del fornitore indicato ai sensi e per i fini previsti dalla normativa vigente, in quanto soggetti interessati e/o delegati, richiedendo la conservazione di tale documento presso i vostri server.Si richiede inoltre, per una corretta archiviazione documentale, di mettere a disposizione del software gestionale il documento richiesto.";

                    var corpoMessaggio = corpoMessaggioTemplate.Replace("<!!!codice_fiscale_condominio!!!>", item.CodiceSoggettoFiscale);
                    corpoMessaggio = corpoMessaggio.Replace("<!!!codice_fiscale_fornitore!!!>", item.IdentificativoFornitore);
                    corpoMessaggio = corpoMessaggio.Replace("<!!!codice_licenza!!!>", pProfilo.codice_licenza);

                    // Each send is awaited before the next, so messages go out in sequence. SMTP
                    // details come from the profile and the subject from the session settings.
                    var esitoInvio = await gestorePEC.inviaMessaggio(pProfilo.nome_mittente_smtp, pProfilo.email_mittente_smtp, 
                                            pecRichiesteDurc, pecRichiesteDurc, pProfilo.server_smtp,
                                            pProfilo.porta_smtp.ToString(), pProfilo.usa_tls_smtp, pProfilo.utente_smtp,
                                            pProfilo.password_smtp, AppCaronte.Session.settings.subject_richieste_durc, corpoMessaggio);

                    // A failed send is recorded per subject and the loop continues with the next
                    // supplier; the last request date below is updated only when the send succeeded.
                    if(esitoInvio.esito != EsitoOperazioneEnum.OK)
                    {
                        esito.AggiungiEsitoSoggetto(item.CodiceSoggettoFiscale, EsitoOperazioneEnum.ErroreGestito, TipoErroreEnum.Nessuno, $"Errore durante l'invio della richiesta Durc via PEC da {pProfilo.nome_mittente_smtp} a {pecRichiesteDurc} per il fornitore {item.CodiceSoggettoFiscale} {item.IdentificativoFornitore}");
                        continue;
                    }
                    //Salvo la data di effettuazione della richiesta DURC
                    using (var db = CLiteDB.getLiteDBConnection())
                    {
                        var collection = db.GetCollection<CDurcFornitoriDTO>("durcCollection");
                        // Exact match on IdentificativoFornitore. When no local record exists
                        // nothing is created, so a successful send leaves no trace in the
                        // database.
                        var fornitore = collection.FindOne(x => x.CodiceFiscalePiva == item.IdentificativoFornitore);

                        if (fornitore != null)
                        {
                            // The local clock at send time is recorded, not a date returned by any
                            // service.
                            fornitore.DataUltimaRichiesta = DateTime.Now;
                            collection.Update(fornitore);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception, for example from the database, stops the remaining sends. Messages
                // already sent, dates already saved and per-subject entries already added stay as
                // they are.
                esito.esito = EsitoOperazioneEnum.ErroreGestito;
                esito.descrizione = string.Format("Errore imprevisto durante l'invio richiesta durc via PEC. Errore: {0}", ex.Message);
            }


            return esito;
        }

        /// <summary>
        /// Restituisce il percorso del folder files durc
        /// </summary>
        /// <returns></returns>
        public static string GetPercorsoDurcFiles()
        {
            // Combines the Windows user folder from CUtility with "filesDurc" and creates it on
            // first use, so callers can write into the returned path directly.
            var folderFiles = System.IO.Path.Combine(CUtility.GetPercorsoCartellaUtenteWindows(), "filesDurc");

            if (!Directory.Exists(folderFiles))
            {
                Directory.CreateDirectory(folderFiles);
            }

          return folderFiles;
        }

        /// <summary>
        /// Restituisce il path completo del file durc nel folder files durc, oppure null se il nome file punta fuori dal folder
        /// </summary>
        private static string GetPercorsoFileDurc(string pNomeFile)
        {
            // GetFullPath resolves ".." segments and normalises separators, so the check below
            // compares resolved locations rather than raw text.
            var folderFiles = System.IO.Path.GetFullPath(GetPercorsoDurcFiles());
            // If pNomeFile is rooted, Path.Combine returns it unchanged, and the prefix check
            // rejects it unless it lies inside the folder. A null name resolves to the folder
            // itself, which lacks the trailing separator and so yields null.
            var pathFile = System.IO.Path.GetFullPath(System.IO.Path.Combine(folderFiles, pNomeFile ?? ""));
            // The trailing separator stops a sibling such as "filesDurcOld" from passing the
            // prefix test. Example: "a.pdf" gives "<folder>\a.pdf" and is returned, while
            // "..\a.pdf" resolves into the parent folder and yields null.
            var prefisso = folderFiles.EndsWith(System.IO.Path.DirectorySeparatorChar.ToString()) ? folderFiles : folderFiles + System.IO.Path.DirectorySeparatorChar;

            // The comparison ignores case, matching how Windows treats paths.
            return pathFile.StartsWith(prefisso, StringComparison.OrdinalIgnoreCase) ? pathFile : null;
        }

        /// <summary>
        /// Dato un codice fiscale o partita iva fornitore, restituisce il path locale nel quale è stato scritto il file
        /// </summary>
        public CEsitoOperazione GetFileDurc(string pCodiceFiscalePivaFornitore)
        {
            CEsitoOperazione esito = new CEsitoOperazione(EsitoOperazioneEnum.OK, TipoErroreEnum.Nessuno, "Download durc completato con successo.");
            // Declared outside the try so the locked-file message in the catch can name the path;
            // it is still empty if the error happens before the path is computed.
            var pathFileDurc = "";
            try
            {
                using (var db = CLiteDB.getLiteDBConnection())
                {
                    var storage = db.GetStorage<string>("filesDurc");
                    // Uses the "$" plus fiscal code key written by RichiediInfoDurcAPI's Upload;
                    // the match is exact, so a code in a different case finds nothing.
                    var durcFile = storage.FindById($"${pCodiceFiscalePivaFornitore}");

                    if (durcFile == null)
                    {
                        esito.esito = EsitoOperazioneEnum.ErroreGestito;
                        esito.descrizione = string.Format("Non è stato trovato il file durc per il fornitore {0}", pCodiceFiscalePivaFornitore);
                    }
                    else
                    {
                        // The file name is the one stored at upload time, checked so it cannot
                        // place the file outside the DURC folder.
                        pathFileDurc = GetPercorsoFileDurc(durcFile.Filename);
                        if (pathFileDurc == null)
                        {
                            esito.esito = EsitoOperazioneEnum.ErroreGestito;
                            esito.descrizione = string.Format("Nome file durc non valido per il fornitore {0}", pCodiceFiscalePivaFornitore);
                        }
                        else
                        {
                            // SaveAs writes the stored bytes to that path; datoAggiuntivo then
                            // carries the path for the caller to open.
                            durcFile.SaveAs(pathFileDurc);

                            esito.datoAggiuntivo = pathFileDurc;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                esito.esito = EsitoOperazioneEnum.ErroreGestito;

                //Il file è probabilmente già aperto da un'altra applicazione....
                if (ex.Message.Contains(" processo non può accedere al file"))
                {
                    esito.descrizione = string.Format("Il file durc {0} è già aperto da un'altra applicazione.", pathFileDurc);
                }
                else
                {
                    esito.descrizione = string.Format("Errore imprevisto durante GetFileDurc. Errore: {0}", ex.Message);
                }
            }

            return esito;
        }

        /// <summary>
        /// Dato un elenco di fornitori, restituisce l'elenco delle nuove locazioni nelle quali sono stati scaricati i file relativi ai fornitori
        /// </summary>
        public (CEsitoOperazione, List<string>) GetFileDurc(List<string> pListaCfFornitori)
        {
            // This constructor also sets a title for the operation, unlike the single-supplier
            // overload.
            CEsitoOperazione esito = new CEsitoOperazione("Download file Durc", EsitoOperazioneEnum.OK, TipoErroreEnum.Nessuno, "Download durc completato con successo.");
            List<string> listaNuovePosizioniFile = new List<string>();

            try
            {
                using (var db = CLiteDB.getLiteDBConnection())
                {
                    var storage = db.GetStorage<string>("filesDurc");

                    //Loop letture file
                    foreach (var cfFornitore in pListaCfFornitori)
                    {
                        // Same key form as the upload, so each entry in pListaCfFornitori must
                        // match the stored fiscal code exactly.
                        var durcFile = storage.FindById(string.Format("${0}", cfFornitore));

                        if(durcFile == null)
                        {
                            // A missing file becomes a warning for that supplier and the loop
                            // moves on to the next one.
                            esito.AggiungiEsitoSoggetto(cfFornitore, EsitoOperazioneEnum.Avviso, TipoErroreEnum.Nessuno, "Non è stato trovato il file durc");
                        }
                        else
                        {
                            var pathFileDurc = GetPercorsoFileDurc(durcFile.Filename);
                            if (pathFileDurc == null)
                            {
                                esito.AggiungiEsitoSoggetto(cfFornitore, EsitoOperazioneEnum.Avviso, TipoErroreEnum.Nessuno, "Nome file durc non valido");
                                continue;
                            }
                            // The path is added before SaveAs, so it stays in the list when the
                            // file is locked (the copy already there is open); any other failure
                            // takes it out and adds a per-supplier note.
                            listaNuovePosizioniFile.Add(pathFileDurc);

                            try
                            {
                                durcFile.SaveAs(pathFileDurc);
                            }
                            catch(Exception ex)
                            {
                                //Il file è probabilmente già aperto da un'altra applicazione....
                                if (ex.Message.Contains(" processo non può accedere al file"))
                                {
                                    esito.AggiungiEsitoSoggetto(cfFornitore, EsitoOperazioneEnum.Avviso, TipoErroreEnum.Nessuno, string.Format("Il file durc {0} è già aperto da un'altra applicazione.", pathFileDurc));
                                }
                                else
                                {
                                    listaNuovePosizioniFile.Remove(pathFileDurc);
                                    esito.AggiungiEsitoSoggetto(cfFornitore, EsitoOperazioneEnum.Avviso, TipoErroreEnum.Nessuno, string.Format("Impossibile scrivere il file durc {0}. Errore: {1}", pathFileDurc, ex.Message));
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure outside the per-file try, such as opening the database, ends the loop
                // early; the paths collected so far are still returned.
                esito.AssegnaEsitoDaEccezione(ex);

                return (esito, listaNuovePosizioniFile);
            }

            // While the overall esito is still OK, the count is of returned paths, which includes
            // locked files left in place; otherwise it counts the per-supplier entries.
            if(esito.esito == EsitoOperazioneEnum.OK)
            {
                esito.descrizione = $"Download durc completato con successo per {listaNuovePosizioniFile.Count} fornitori.";
            }
            else
            {
                esito.descrizione = $"Download durc completato con {esito.listaEsitiSoggetti.Count} avvisi.";
            }

            return (esito, listaNuovePosizioniFile);
        }

        /// <summary>
        /// Builds the list from the remote service alone and writes nothing to LiteDB; local
        /// records only supply descriptions. Any failure returns ErroreGestito together with
        /// whatever items were added before it.
        /// </summary>
        public async Task<(CEsitoOperazione, List<CDurcFornitori>)> getTuttiInfoDurcAPI(CRichiestaListaDurcAPI pRichiesta)
        {
            CEsitoOperazione esito = new CEsitoOperazione(EsitoOperazioneEnum.OK, TipoErroreEnum.Nessuno, "Richiesta info durc via API completata con successo");
            List<CDurcFornitori> listaDurc = new List<CDurcFornitori>();

            // This is the relative path of the listing endpoint; the base URL comes from the
            // settings and falls back to empty when unset.
            CRichiestaWebService webServiceReq = new CRichiestaWebService("/geco/richieste");

            webServiceReq.urlBase = AppCaronte.Session.settings.url_api_durc ?? "";

            try
            {
                //Recupero le informazioni anagrafiche dei fornitori
                var anaFornitoriResult = this.getInfoFornitori(new List<string>());
                if (anaFornitoriResult.Item1.esito != EsitoOperazioneEnum.OK)
                {
                    throw new Exception("Errore durante la richiesta info fornitori. Errore: " + anaFornitoriResult.Item1.descrizione);
                }

                // The whole request object is sent as indented JSON, and PostJSONAsync returns the
                // raw response text for deserialisation.
                var requestBody = Newtonsoft.Json.JsonConvert.SerializeObject(pRichiesta, Newtonsoft.Json.Formatting.Indented);
                var ret = await webServiceReq.PostJSONAsync(requestBody);

                var risposta = Newtonsoft.Json.JsonConvert.DeserializeObject<List<CRichiestaListaDurcAPIResponse>>(ret);
                // A null deserialisation result is treated as invalid and reported with the full
                // URL that was called.
                if (risposta == null)
                {
                    throw new Exception("Risposta del servizio non valida " + webServiceReq.urlCompleto);
                }

                foreach(var item in risposta)
                {
                    var durc = new CDurcFornitori();
                    durc.CodiceFiscalePiva = item.cf;
                    durc.DataUltimaRichiesta = CUtility.String2DateTime(item.data_richiesta);
                    durc.DataScadenza = CUtility.String2DateTime(item.data_scadenza);
                    // The name is looked up in the local records by exact fiscal code; the
                    // service's ragione_sociale, when present, overrides it.
                    durc.Descrizione = anaFornitoriResult.Item2.Where(x => x.codiceFiscale == item.cf).FirstOrDefault()?.descrizione ?? "";

                    if (!string.IsNullOrEmpty(item.ragione_sociale))
                        durc.Descrizione = item.ragione_sociale;

                    // The numeric state is cast directly with no range check, so an unknown number
                    // becomes an unnamed enum value.
                    durc.Stato = (CStatoDurcFornitoreEnum)item.stato;
                    durc.PecMittente = item.pec_mittente;
                    durc.SoggettoRichiedente = item.sog_richiedente;
                    // Only a request whose durc was issued has an id and a file ("<cf>_<durc_id>.pdf")
                    durc.IdRichiesta = item.durc_id;
                    durc.NomeFile = item.durc_id == null ? null : string.Format("{0}_{1}.pdf", item.cf, item.durc_id);

                    listaDurc.Add(durc);
                }
            }
            catch (Exception ex)
            {
                esito.esito = EsitoOperazioneEnum.ErroreGestito;
                esito.descrizione = string.Format("Errore imprevisto durante la Richiesta info durc. Errore: {0}", ex.Message);
            }

            return (esito, listaDurc);
        }

        /// <summary>
        /// An empty list returns every stored supplier. Distinct keeps one supplier per fiscal code
        /// (CInfoFornitore equality).
        /// </summary>
        public (CEsitoOperazione, List<CInfoFornitore>) getInfoFornitori(List<string> pListaCodiciFiscali)
        {
            CEsitoOperazione esito = new CEsitoOperazione(EsitoOperazioneEnum.OK, TipoErroreEnum.Nessuno, "Richiesta info fornitori completata con successo");
            List<CInfoFornitore> listaFornitori = new List<CInfoFornitore>();

            try
            {
                using (var db = CLiteDB.getLiteDBConnection())
                {
                    var mapper = CAutomapperConfig.getAutomapperConf().CreateMapper();
                    var collection = db.GetCollection<CDurcFornitoriDTO>("durcCollection");
                    // Loads the whole collection and filters in memory; Contains compares fiscal
                    // codes exactly and is case-sensitive.
                    var listaDto = collection.FindAll().ToList();

                    if(pListaCodiciFiscali.Count > 0)
                    {
                        listaDto = listaDto.Where(x => pListaCodiciFiscali.Contains(x.CodiceFiscalePiva)).ToList();
                    }

                    // Entities are mapped first and then projected to CInfoFornitore, keeping only
                    // the fiscal code and the description.
                    var listaDurc = mapper.Map<List<CDurcFornitori>>(listaDto);

                    listaFornitori = listaDurc.Select(x => new CInfoFornitore(x.CodiceFiscalePiva, x.Descrizione)).Distinct().ToList();
                }

            }
            catch (Exception ex)
            {
                // On error the list stays empty and the esito reports the failure, which
                // getTuttiInfoDurcAPI checks before using the list.
                esito.esito = EsitoOperazioneEnum.ErroreGestito;
                esito.descrizione = string.Format("Errore imprevisto durante la richiesta info durc. Errore: {0}", ex.Message);
            }

            return (esito, listaFornitori);
        }
    }
}
