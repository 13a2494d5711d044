/*
 * Decides which operations and which fiscal subjects a licence allows. infoLicenza asks the crm
 * through the session's communications manager and parses the JSON reply into datiLicenza. The
 * check methods only read that object and never load it, so VerificaLicenza (which reloads first)
 * or infoLicenza must run before OperazioneConsentita or verificaSeSoggettoFiscaleAbilitato give a
 * meaningful answer. Each operation maps in a static table to required service entries, where an
 * entry "A|B" is met by any active alternative. The static helpers apply the same table to any
 * profile's licence data, and AggiornaListaCondominiDaCrm merges the crm's subject list into a
 * profile.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using TestScrapingLauncher.Classi;
using TestScrapingLauncher.Classi.API;

namespace GecoWebScraping.Classi
{
    /// <summary>
    /// Licenza di un profilo: chiede i servizi attivi al crm (o al launcher) tramite CComunicazioni e dice
    /// quali operazioni e quali soggetti fiscali sono concessi. Con licenza non valida, o con dati non
    /// caricati, non concede nulla.
    /// </summary>
    public class CGestoreLicenze
    {
        /// <summary>
        /// Servizi del catalogo necessari per ogni operazione. "A|B": basta uno dei due; il primo è quello
        /// da acquistare (ADECUAZF è il servizio più ampio delle certificazioni, vedi CLCertificazioniCU).
        /// </summary>
        private static readonly Dictionary<OperazioniDisponibiliEnum, string[]> _serviziPerOperazione = new Dictionary<OperazioniDisponibiliEnum, string[]>
        {
            { OperazioniDisponibiliEnum.certificazioniAU, new[] { "ADECUAZ|ADECUAZF" } },
            { OperazioniDisponibiliEnum.downloadFattureElettroniche, new[] { "ADEFATT" } },
            { OperazioniDisponibiliEnum.downloadTributiF24, new[] { "ADEF24" } },
            { OperazioniDisponibiliEnum.attivazioneDeleghe, new[] { "ADEDELEGHE" } },
            { OperazioniDisponibiliEnum.attivazioneSoggettiFiscali, new[] { "ADEINCARICHI" } },
            { OperazioniDisponibiliEnum.associaSDIVerifica, new[] { "ADESDI" } },
            { OperazioniDisponibiliEnum.associaSDIAssocia, new[] { "ADESDI" } },
            { OperazioniDisponibiliEnum.verificaDurc, new[] { "DURC" } },
            { OperazioniDisponibiliEnum.downloadDurc, new[] { "DURC" } },
            { OperazioniDisponibiliEnum.privacy, new[] { "PRIVACY" } },
            { OperazioniDisponibiliEnum.vmeet, new[] { "VMEET" } },
            { OperazioniDisponibiliEnum.duvri, new[] { "DUVRI" } },
            { OperazioniDisponibiliEnum.rilevatorePresenze, new[] { "QRTIME" } },
            { OperazioniDisponibiliEnum.invioTelematicoCU, new[] { "TELCU" } },
            { OperazioniDisponibiliEnum.invioTelematico770, new[] { "TEL770" } },
            { OperazioniDisponibiliEnum.invioFileLavoriStraordinari, new[] { "TELLAVSTR" } },
            { OperazioniDisponibiliEnum.cedFiscale, new[] { "CEDFISC" } },
            { OperazioniDisponibiliEnum.invioModelloA56, new[] { "AA56" } },
            { OperazioniDisponibiliEnum.h24, new[] { "TPHONE" } },
            { OperazioniDisponibiliEnum.postalizzazione, new[] { "POSTA" } },
            { OperazioniDisponibiliEnum.verificaCatasto, new[] { "MRDOC" } },
            { OperazioniDisponibiliEnum.verificheCatastoGeco, new[] { "CATASTO" } },
            { OperazioniDisponibiliEnum.ced, new[] { "CED" } },
            { OperazioniDisponibiliEnum.pec, new[] { "PEC" } },
            { OperazioniDisponibiliEnum.importaDatiDaCLPC, new[] { "CAR" } },
            { OperazioniDisponibiliEnum.durcDaInail, new[] { "CAR" } },
            { OperazioniDisponibiliEnum.file770toCsv, new[] { "CAR" } },
            { OperazioniDisponibiliEnum.segnalaErrore, new[] { "CAR" } },
            { OperazioniDisponibiliEnum.cambiaPassword, new[] { "CAR" } },
            { OperazioniDisponibiliEnum.inviaRichiestaAttivazioneServizi, new[] { "CAR" } },
        };

        /// <summary>
        /// Set by the constructor and read by infoLicenza and AggiornaListaCondominiDaCrm; a change
        /// takes effect at the next load, not on the datiLicenza already held.
        /// </summary>
        public string codiceLicenza { get; set; }
        public string passwordLicenza { get; set; }
        public bool attivaGestioneLicenze { get; set; }
        /// <summary>
        /// Starts as an empty object so the checks can read it before the first load without a null
        /// test; infoLicenza replaces it whole.
        /// </summary>
        public CDatiLicenza datiLicenza { get; set; } = new CDatiLicenza();

        public CGestoreLicenze(string pCodiceLicenza, string pPasswordLicenza, bool pAttivaGestioneLicenze)
        {
            codiceLicenza = pCodiceLicenza;
            passwordLicenza = pPasswordLicenza;
            attivaGestioneLicenze = pAttivaGestioneLicenze;
        }

        /// <summary>
        /// Carica i dati della licenza (servizi attivi e, con pCondomini, i soggetti abilitati per servizio).
        /// Un errore di comunicazione lascia i dati non caricati, così vengono richiesti di nuovo.
        /// </summary>
        public async Task infoLicenza(bool pCondomini)
        {
            // Working copy; datiLicenza is assigned only at the end, so while the crm call is
            // awaited the previous data stay in place for other readers.
            CDatiLicenza dati = new CDatiLicenza();
            // Missing credentials skip the crm call entirely; unlike a communication error, this
            // branch marks the data as loaded and keeps only the description.
            if (string.IsNullOrEmpty(codiceLicenza) || string.IsNullOrEmpty(passwordLicenza))
            {
                dati.descrizione = "Codice licenza o password non indicati";
                dati.datiLicenzaCaricati = true;
            }
            else
            {
                // The third argument is always true; pCondomini decides whether the reply also
                // carries the subjects enabled per service.
                var esito = await AppCaronte.Session.GestoreComunicazioni.ChiediInfoServizi(codiceLicenza, passwordLicenza, true, pCondomini);
                if (!esito.IsOk)
                {
                    // On a failed call the reply's description is kept and datiLicenzaCaricati
                    // stays false.
                    dati.descrizione = esito.descrizione;
                }
                else
                {
                    try
                    {
                        // A JSON reply of null deserializes to null, so the fresh object is kept
                        // and then marked loaded. A malformed reply throws and lands in the catch
                        // with the flag still false.
                        dati = JsonConvert.DeserializeObject<CDatiLicenza>(esito.datoAggiuntivo) ?? dati;
                        dati.datiLicenzaCaricati = true;
                    }
                    catch (Exception ex)
                    {
                        dati.descrizione = $"Risposta della verifica licenza non valida ({ex.Message})";
                    }
                }
            }
            datiLicenza = dati;
        }

        public async Task<CEsitoOperazione> VerificaLicenza(bool pAggiornaAncheCondominiDaCrm, bool pMostraMessaggiInterattivi)
        {
            // Every verification reloads the licence and so costs a crm round trip;
            // pAggiornaAncheCondominiDaCrm only chooses whether the subjects come too.
            await infoLicenza(pAggiornaAncheCondominiDaCrm);
            if (!datiLicenza.IsOk)
            {
                // The appended text is the description left by infoLicenza, such as the
                // missing-credentials message or the communication error.
                return new CEsitoOperazione(EsitoOperazioneEnum.KO, TipoErroreEnum.LicenzaInsufficiente, "La licenza non è valida o è scaduta. " + datiLicenza.descrizione);
            }
            if (pMostraMessaggiInterattivi)
            {
                // Collects services near expiry or expired but still in tolerance, by catalog
                // description; they do not make the result KO. Without interactive messages they
                // pass silently.
                var serviziInScadenza = datiLicenza.lstServizi.Where(s => s.statoScadenza == StatoScadenzaServizioEnum.inScadenza || s.statoScadenza == StatoScadenzaServizioEnum.scadutoInTolleranza)
                                                              .Select(s => AppCaronte.Session.getDescrizioneServizio(s.codiceServizio)).ToList();
                if (serviziInScadenza.Count > 0)
                {
                    CUtility.CaronteMessageBox("I seguenti servizi sono in scadenza o scaduti nel periodo di tolleranza, rinnovali per continuare ad usarli:\n\n" + string.Join("\n", serviziInScadenza),
                                               "Verifica licenza", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            return new CEsitoOperazione(EsitoOperazioneEnum.OK, TipoErroreEnum.nessuno, "");
        }

        public Task<CEsitoOperazione> VerificaLicenzaConMessaggiInterattivi()
        {
            // Reloads including the subjects and shows the expiry warnings.
            return VerificaLicenza(true, true);
        }

        /// <summary>
        /// Le scelte di profilo che non riguardano un'operazione (nonDefinito) chiedono solo codice e password
        /// della licenza, come con un solo profilo (FrmIniziale.GetProfiloLicenziato).
        /// </summary>
        public bool OperazioneConsentita(OperazioniDisponibiliEnum pOperazione, CConfigurazioneProfiloCaronte pProfilo)
        {
            // nonDefinito checks only that code and password are non-empty, not the loaded data,
            // so it can be true even before infoLicenza has run.
            if (pOperazione == OperazioniDisponibiliEnum.nonDefinito) return !string.IsNullOrEmpty(codiceLicenza) && !string.IsNullOrEmpty(passwordLicenza);
            // The ContainsKey test matters: ServiziMancanti returns an empty list for an operation
            // missing from the table, which alone would read as allowed. Example: certificazioniAU
            // with only ADECUAZF active has no missing service, so true.
            return datiLicenza.IsOk && _serviziPerOperazione.ContainsKey(pOperazione) && ServiziMancanti(pOperazione, datiLicenza).Count == 0;
        }

        /// <summary>
        /// OK se il soggetto è tra quelli abilitati per tutti i servizi che l'operazione richiede.
        /// </summary>
        public CEsitoOperazione verificaSeSoggettoFiscaleAbilitato(OperazioniDisponibiliEnum pOperazione, string pCfPiva)
        {
            if (!datiLicenza.IsOk)
            {
                return new CEsitoOperazione(EsitoOperazioneEnum.KO, TipoErroreEnum.LicenzaInsufficiente, "La licenza non è valida o è scaduta. " + datiLicenza.descrizione);
            }
            if (!_serviziPerOperazione.TryGetValue(pOperazione, out string[] necessari))
            {
                return new CEsitoOperazione(EsitoOperazioneEnum.KO, TipoErroreEnum.LicenzaInsufficiente, "Operazione non prevista dalla licenza");
            }
            // Every entry of the operation must be met; within one entry any alternative code is
            // enough, provided that service is active and lists the subject.
            foreach (string servizio in necessari)
            {
                // The subject match ignores case on cf/piva, and an active service whose list
                // lacks the subject counts as not enabled. Example: certificazioniAU with the
                // subject listed only under an active ADECUAZF passes.
                bool abilitato = servizio.Split('|').Any(codice => datiLicenza.lstServizi.Any(s => StessoCodice(s, codice) && s.VerificaSeAttivo()
                                                                   && s.lstSoggettiAbilitati.Any(cf => string.Equals(cf, pCfPiva, StringComparison.OrdinalIgnoreCase))));
                if (!abilitato)
                {
                    // The message names the first alternative of the failing entry, through its
                    // catalog description.
                    return new CEsitoOperazione(EsitoOperazioneEnum.KO, TipoErroreEnum.LicenzaInsufficiente,
                        $"Il soggetto {pCfPiva} non è abilitato al servizio {AppCaronte.Session.getDescrizioneServizio(servizio.Split('|')[0])}");
                }
            }
            return new CEsitoOperazione(EsitoOperazioneEnum.OK, TipoErroreEnum.nessuno, "");
        }

        /// <summary>
        /// Dai servizi attivi della licenza e dal catalogo: gestione condomini → amministratore, solo fiscali → caf.
        /// </summary>
        public TipologiaUtenza_Enum OttieniTipologiaProfiloDaServizi(CConfigurazioneProfiloCaronte pProfilo)
        {
            // Walks the whole service catalog and keeps the services active in this licence; with
            // no valid licence data the list is empty.
            var serviziAttivi = AppCaronte.Session.AnagraficaServizi.Where(s => ServizioAttivo(datiLicenza, s.codice)).ToList();
            // Condominium management wins: a licence with both kinds of service yields
            // AmministratoreCondominio; with neither, NonSpecificato.
            if (serviziAttivi.Any(s => s.ha_gestione_condomini)) return TipologiaUtenza_Enum.AmministratoreCondominio;
            if (serviziAttivi.Any(s => s.ha_gestione_fiscali)) return TipologiaUtenza_Enum.CafCommercialista;
            return TipologiaUtenza_Enum.NonSpecificato;
        }

        public async Task<(CEsitoOperazione esito, CRispostaJsonApiGetAnagraficaDaCrm datoAggiuntivo)> GetDatiAnagraficiDaLicenzaCrmTupla(string pCodiceLicenza, string pPasswordLicenza)
        {
            // Uses the code and password given as arguments, not the ones stored in this instance,
            // and returns the reply's extra data alongside the outcome.
            var esito = await AppCaronte.Session.GestoreComunicazioni.GetAnagraficaClienteCrm(pCodiceLicenza, pPasswordLicenza);
            return (esito, esito.datoAggiuntivo);
        }

        /// <summary>
        /// Aggiunge al profilo i soggetti della licenza presenti nel crm e non ancora nel profilo (per cf/piva),
        /// segnandoli come già inviati al crm; restituisce quelli aggiunti, o null se la lista del crm non si ottiene.
        /// </summary>
        public async Task<List<CSoggettoFiscale>> AggiornaListaCondominiDaCrm(CConfigurazioneProfiloCaronte pProfilo)
        {
            List<CSoggettoFiscale> aggiunti = new List<CSoggettoFiscale>();
            var esito = await AppCaronte.Session.GestoreComunicazioni.GetListaCondominiDaCrm(codiceLicenza, passwordLicenza);
            // Null signals a failed call, while an empty list means the call worked but nothing
            // new was added.
            if (!esito.IsOk) return null;
            if (esito.datoAggiuntivo?.condomini == null) return aggiunti;

            // Rows with archiviato other than 0 and rows without a tax code are skipped.
            foreach (CCondominiDaCrm c in esito.datoAggiuntivo.condomini.Where(c => c.archiviato == 0 && !string.IsNullOrEmpty(c.cf)))
            {
                CSoggettoFiscale presente = pProfilo.listaCondominiAmministrati.FirstOrDefault(s => string.Equals(s.cf_piva, c.cf, StringComparison.OrdinalIgnoreCase));
                if (presente != null)
                {
                    // An existing subject keeps all its own data; only a missing Id is filled from
                    // the crm.
                    if (string.IsNullOrEmpty(presente.Id)) presente.Id = c.idcondominio.ToString();
                    continue;
                }
                // attivo is true only for the crm value 1; dataora_ultimo_invio_crm is set to now
                // so the subject counts as already sent.
                CSoggettoFiscale soggetto = new CSoggettoFiscale(c.nome, c.cf)
                {
                    Id = c.idcondominio.ToString(),
                    presso = c.presso,
                    indirizzo = c.indirizzo,
                    civico = c.civico,
                    localita = c.localita,
                    comune = c.comune,
                    provincia = c.provincia,
                    cap = c.cap,
                    attivo = c.attivo == 1,
                    modificabile = c.modificabile,
                    dataora_ultimo_invio_crm = DateTime.Now
                };
                // Adding to the profile at once means a later crm row with the same cf, in any
                // letter case, is found as present and not added twice.
                pProfilo.listaCondominiAmministrati.Add(soggetto);
                aggiunti.Add(soggetto);
            }
            return aggiunti;
        }

        public static List<OperazioniDisponibiliEnum> GetOperazioniConsentite(List<CConfigurazioneProfiloCaronte> pProfili)
        {
            // Profiles without a licence manager contribute nothing; Distinct collapses operations
            // allowed by more than one profile.
            return pProfili.Where(p => p.gestoreLicenza != null).SelectMany(p => p.GetListaOperazioniConsentite()).Distinct().ToList();
        }

        /// <summary>
        /// Codici dei servizi che mancano al profilo per l'operazione (tutti quelli richiesti se il profilo non ha licenza).
        /// </summary>
        public static List<string> getServiziNecessariPerOperazione(OperazioniDisponibiliEnum pOperazione, CConfigurazioneProfiloCaronte pProfilo)
        {
            // A null profile, or one without a licence manager, passes null; ServizioAttivo is
            // false for null, so every required code comes back as missing.
            return ServiziMancanti(pOperazione, pProfilo?.gestoreLicenza?.datiLicenza);
        }

        public static List<string> getServiziNecessariPerOperazione(List<OperazioniDisponibiliEnum> pOperazioni, CConfigurazioneProfiloCaronte pProfilo)
        {
            // Results are concatenated without removing duplicates: verificaDurc and downloadDurc,
            // both unlicensed, give DURC twice.
            return pOperazioni.SelectMany(o => getServiziNecessariPerOperazione(o, pProfilo)).ToList();
        }

        private static List<string> ServiziMancanti(OperazioniDisponibiliEnum pOperazione, CDatiLicenza pDati)
        {
            if (!_serviziPerOperazione.TryGetValue(pOperazione, out string[] necessari)) return new List<string>();
            // For each entry none of whose alternatives is active, the first alternative is
            // reported. Example: certificazioniAU with neither ADECUAZ nor ADECUAZF active returns
            // ADECUAZ; with ADECUAZF active it returns an empty list.
            return necessari.Where(n => !n.Split('|').Any(codice => ServizioAttivo(pDati, codice))).Select(n => n.Split('|')[0]).ToList();
        }

        private static bool ServizioAttivo(CDatiLicenza pDati, string pCodice)
        {
            // Licence data that is not IsOk counts as having no active service at all.
            return pDati != null && pDati.IsOk && pDati.lstServizi.Any(s => StessoCodice(s, pCodice) && s.VerificaSeAttivo());
        }

        private static bool StessoCodice(CDatiServizio pServizio, string pCodice)
        {
            // Codes compare ignoring case, so adesdi in the reply matches ADESDI in the table.
            return string.Equals(pServizio.codiceServizio, pCodice, StringComparison.OrdinalIgnoreCase);
        }
    }
}
