/*
 * Keeps the tool's settings, the user profiles and the date passwords were last checked, on top of
 * the generic AppSettings base. The DURC endpoint, PEC address and subject are read through static
 * fields, so every instance sees the same session values and falls back to built-in defaults until
 * one is set. CaricaDatiLicenza goes through the profiles in order, loading licence data, new
 * condomini and registry details from the CRM into each profile. GetProfiliConPasswordScaduta is a
 * pure read over the same list that picks the profiles whose password is close to expiry.
 */
using GecoWebScraping.Classi;
using System;
using System.Collections.Generic;


using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Windows.Forms;
using TestScrapingLauncher.Classi;

namespace GecoWebScraping.Classi
{
    /// <summary>
    /// Holds the tool settings, the list of user profiles and the date passwords were last checked.
    /// The DURC values below (defaults, or the session's choice in the options) are marked
    /// JsonIgnore, so they are never written to or read from the settings file.
    /// </summary>
    public class CConfigurazione : AppSettings<CConfigurazione>
    {
        public int timeout { get; set; } = 30;
        /// <summary>
        /// The default search window runs from one month before today up to today.
        /// </summary>
        public DateTime dallaData { get; set; } = DateTime.Today.AddMonths(-1);
        public DateTime allaData { get; set; } = DateTime.Today;
        public string versioneDB { get; set; } = "";
        public Dictionary<OperazioniDisponibiliEnum, CUltimiParametriLancio> dictUltimiParametriLancio = new();
        public bool debug_console { get; set; } = false;
        public bool mostra_browser { get; set; } = false;
        public bool svuota_cache { get; set; } = false;
        public bool log_dettagliato { get; set; } = false;
        public bool tutti_profili { get; set; } = false;
        [JsonIgnore]
        public bool nuova_versione_durc
        {
            get
            {
                // Always true, whatever the settings file holds.
                return true;
            }
        }
        // Valori della sessione scelti nelle Opzioni: restano quando la configurazione viene ricaricata
        private static string _url_api_durc, _pec_richieste_durc, _subject_richieste_durc;
        [JsonIgnore]
        public string url_api_durc
        {
            get
            {
                // The default applies only while the shared field is null; assigning an empty
                // string keeps the empty string.
                return _url_api_durc ?? "https://durc.vendor.example/v1";
            }
            set { _url_api_durc = value; }
        }
        [JsonIgnore]
        public string pec_richieste_durc
        {
            get
            {
                return _pec_richieste_durc ?? "durc@pec.vendor.example";
            }
            set { _pec_richieste_durc = value; }
        }
        [JsonIgnore]
        public string subject_richieste_durc
        {
            get
            {
                return _subject_richieste_durc ?? "Richiesta aggiornamento DURC";
            }
            set { _subject_richieste_durc = value; }
        }
        public List<TestScrapingLauncher.Classi.CConfigurazioneProfiloCaronte> lstProfili = new List<TestScrapingLauncher.Classi.CConfigurazioneProfiloCaronte>();

        /// <summary>
        /// se true viene utilizzato l'evento OnDOMContentLoaded per attendere il caricamento dei sorgenti della pagina durante l'esecuzione degli script js.
        /// se false utilizza l'evento navCompletedTaskCompletionSource.Task
        /// </summary>
        public bool usaAttesaDOMInveceDiCompleted = true;
        public DateTime UltimaDataVerificaPassword { get; set; }

        /// <summary>
        /// Returns the new condomini gathered across all processed profiles; profiles whose licence
        /// data is already loaded are skipped unless pForzaRicaricaDati is true.
        /// </summary>
        public async Task<List<CSoggettoFiscale>> CaricaDatiLicenza(bool pForzaRicaricaDati = false)
        {
            List<Task> tasks = new();
            List<CSoggettoFiscale> nuoviCondomini = new();
            foreach (TestScrapingLauncher.Classi.CConfigurazioneProfiloCaronte profilo in lstProfili) {
                if (profilo.gestoreLicenza == null)
                {
                    // Created once per profile and reused on later calls, so a changed licence
                    // code or password does not reach an existing manager.
                    profilo.gestoreLicenza = new CGestoreLicenze(profilo.codice_licenza, profilo.password_licenza, TestScrapingLauncher.Classi.AppCaronte.Session.attivaGestioneLicenze);
                }
                if (!profilo.gestoreLicenza.datiLicenza.datiLicenzaCaricati || pForzaRicaricaDati)
                {
                    var tsk = profilo.gestoreLicenza.infoLicenza(true);
                    tasks.Add(tsk);
                    // Each task is awaited here, so profiles are handled one after another and the
                    // WhenAll below only sees tasks that have already completed.
                    await tsk;

                    // Runs after the licence info has loaded for this profile. An empty result,
                    // or none when the CRM list cannot be had, adds nothing.
                    var l_nuoviCondomini = await profilo.gestoreLicenza.AggiornaListaCondominiDaCrm(profilo);
                    // A null list makes the comparison false, so null and empty results are both
                    // ignored.
                    if (l_nuoviCondomini?.Count > 0)
                    {
                        nuoviCondomini.AddRange(l_nuoviCondomini);
                    }

                    (CEsitoOperazione esito, CRispostaJsonApiGetAnagraficaDaCrm datoAggiuntivo) tupleDatiAnagrafici = await profilo.gestoreLicenza.GetDatiAnagraficiDaLicenzaCrmTupla(profilo.codice_licenza, profilo.password_licenza);
                    var esitoAnagraficaDaLicenza = tupleDatiAnagrafici.esito;
                    var datiAnagraficaDaLicenza = tupleDatiAnagrafici.datoAggiuntivo;
                    if (esitoAnagraficaDaLicenza.esito == EsitoOperazioneEnum.OK)
                    {
                        if (datiAnagraficaDaLicenza != null)
                        {
                            profilo.codice_variante_caronte = datiAnagraficaDaLicenza.profilo;
                            // A profile counts as demo when its variant is "DEMOCAR" or the CRM
                            // demo value is above zero, e.g. variant "STD" with demo 1 is demo.
                            profilo.demo = datiAnagraficaDaLicenza.profilo == "DEMOCAR" || datiAnagraficaDaLicenza.demo > 0;
                            // The CRM email only fills empty fields, so addresses already set on
                            // the profile are kept.
                            if (String.IsNullOrEmpty(profilo.email_utente))
                            {
                                profilo.email_utente = datiAnagraficaDaLicenza.email;
                            }
                            if (String.IsNullOrEmpty(profilo.email_fatturazione))
                            {
                                profilo.email_fatturazione = datiAnagraficaDaLicenza.email;
                            }
                        }
                    }
                    else
                    {
                        // A failed registry lookup disables the profile, but the dialog with the
                        // CRM error is shown only while debugging.
                        profilo.abilitato = false;
                        if (CIstanzaScraping.IsDebugging)
                        {
                            CUtility.CaronteMessageBox($"Si è verificato un errore durante la comunicazione con il crm dettaglio errore: {esitoAnagraficaDaLicenza.descrizione}", "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }
            }
            await Task.WhenAll(tasks.ToArray());
            return nuoviCondomini;
        }

        /// <summary>
        /// Returns an empty list when no profile qualifies.
        /// </summary>
        public List<CConfigurazioneProfiloCaronte> GetProfiliConPasswordScaduta()
        {
            List<CConfigurazioneProfiloCaronte> profiliConPasswordScaduta = new();
            foreach (var profilo in this.lstProfili)
            {
                // Only non-SPID profiles with user, password, PIN and a known expiry (not
                // DateTime.MinValue) are checked.
                if (!profilo.usa_SPID && !string.IsNullOrEmpty(profilo.utente) && !string.IsNullOrEmpty(profilo.password) && !string.IsNullOrEmpty(profilo.pin) && profilo.dataora_scadenza_password != DateTime.MinValue)
                {
                    var days = 5;
                    if (CIstanzaScraping.IsDebugging)
                    {
                        days = 100;
                    }
                    // With the normal 5-day margin, an expiry 3 days away is included and one 10
                    // days away is not; while debugging the margin is 100 days, so both are
                    // included.
                    if (profilo.dataora_scadenza_password < DateTime.Now.AddDays(days))
                    {
                        profiliConPasswordScaduta.Add(profilo);
                    }
                }
            }
            return profiliConPasswordScaduta;
        }
    }
}
