/*
 * Stores one saved profile in flat form. It holds the license code and password, the portal login
 * data (user, password, pin, secret code, tax code, SPID and CAF flags, password expiry), the
 * billing details and the administrator's own details. It also holds SMTP sending settings, logins
 * for several external services, and the subjects the profile administers, each with its privacy
 * officers.
 */
using System;
using System.Collections.Generic;
using GecoWebScraping.Classi;

namespace TestScrapingLauncher.Classi.Automapper.Dto
{
    /// <summary>
    /// Profilo salvato in LiteDB. Non ci sono gli stati di lavoro (modificato, note, abilitato, gestore licenza),
    /// che vengono ricalcolati.
    /// </summary>
    public class CConfigurazioneProfiloDTO
    {
        public string nome { get; set; }
        /// <summary>
        /// The license credentials that identify the customer, as distinct from the portal
        /// credentials further down.
        /// </summary>
        public string codice_licenza { get; set; }
        public string password_licenza { get; set; }
        public string codice_variante_caronte { get; set; }
        public bool demo { get; set; }
        public DateTime data_inserimento { get; set; }
        public bool utente_registrato { get; set; }
        public bool avviso_credenziali { get; set; }
        public bool avviso_soggetti { get; set; }
        /// <summary>
        /// Portal login data. With usa_SPID or accedi_tramite_caf set, the way of logging in
        /// differs from plain user and password.
        /// </summary>
        public string utente { get; set; }
        public string password { get; set; }
        public string pin { get; set; }
        public string codiceSegreto { get; set; }
        public string codice_fiscale { get; set; }
        public bool usa_SPID { get; set; }
        public bool accedi_tramite_caf { get; set; }
        /// <summary>
        /// A DateTime, not nullable, so a profile that has never stored an expiry holds DateTime's
        /// minimum value.
        /// </summary>
        public DateTime dataora_scadenza_password { get; set; }
        public TipologiaUtenza_Enum tipologiaUtenzaEnum { get; set; }
        public bool escludi_sdi_tmax { get; set; }
        /// <summary>
        /// Fields ending in _fatturazione form the billing address block. The municipality is given
        /// both by name and by ISTAT code.
        /// </summary>
        public string ragsoc_fatturazione { get; set; }
        public string cf_piva_fatturazione { get; set; }
        public string email_utente { get; set; }
        public string email_fatturazione { get; set; }
        public string pec_fatturazione { get; set; }
        public string sdi_fatturazione { get; set; }
        public string indirizzo_fatturazione { get; set; }
        public string civico_fatturazione { get; set; }
        public string cap_fatturazione { get; set; }
        public string localita_fatturazione { get; set; }
        public string comune_fatturazione { get; set; }
        public string codice_istat_comune_fatturazione { get; set; }
        public string provincia_fatturazione { get; set; }
        public string telefono_fatturazione { get; set; }
        /// <summary>
        /// Fields ending in _amm form the administrator's own block, parallel to the billing one
        /// but with presso, email and pec.
        /// </summary>
        public string ragsoc_amm { get; set; }
        public string cf_piva_amm { get; set; }
        public string presso_amm { get; set; }
        public string indirizzo_amm { get; set; }
        public string civico_amm { get; set; }
        public string cap_amm { get; set; }
        public string localita_amm { get; set; }
        public string comune_amm { get; set; }
        public string codice_istat_comune_amm { get; set; }
        public string provincia_amm { get; set; }
        public string email_amm { get; set; }
        public string pec_amm { get; set; }
        public string telefono_amm { get; set; }
        /// <summary>
        /// SMTP sending settings. porta_smtp is an int, so an unset port is 0.
        /// </summary>
        public string descrizione_smtp { get; set; }
        public string nome_mittente_smtp { get; set; }
        public string email_mittente_smtp { get; set; }
        public string indirizzo_risposta_smtp { get; set; }
        public string server_smtp { get; set; }
        public int porta_smtp { get; set; }
        public bool usa_tls_smtp { get; set; }
        public string utente_smtp { get; set; }
        public string password_smtp { get; set; }
        /// <summary>
        /// Login and password pairs for separate external services. Only postalizzazione also has a
        /// url.
        /// </summary>
        public string login_tphone { get; set; }
        public string password_tphone { get; set; }
        public string login_qrtime { get; set; }
        public string password_qrtime { get; set; }
        public string login_vmeet { get; set; }
        public string password_vmeet { get; set; }
        public string login_mrdoc { get; set; }
        public string password_mrdoc { get; set; }
        public string login_postalizzazione { get; set; }
        public string password_postalizzazione { get; set; }
        public string url_postalizzazione { get; set; }
        /// <summary>
        /// Starts empty. Each subject carries its own list of privacy officers, so one profile
        /// stores the whole subject and officer tree.
        /// </summary>
        public List<CCondominioDTO> listaCondominiAmministrati { get; set; } = new List<CCondominioDTO>();
    }
}
