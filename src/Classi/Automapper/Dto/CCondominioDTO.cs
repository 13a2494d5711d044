/*
 * Stores one fiscal subject of a profile in flat form for saving. It holds the subject's identity,
 * address and contacts, several state flags, the times of the last change and the last crm send,
 * and its privacy officers.
 */
using System;
using System.Collections.Generic;
using GecoWebScraping.Classi;

namespace TestScrapingLauncher.Classi.Automapper.Dto
{
    /// <summary>
    /// Soggetto fiscale (CSoggettoFiscale) salvato nel profilo.
    /// </summary>
    public class CCondominioDTO
    {
        /// <summary>
        /// The identifier is a string, while the tax code or VAT number is kept separately in
        /// cf_piva.
        /// </summary>
        public string Id { get; set; }
        public string nome { get; set; }
        public string cf_piva { get; set; }
        public string nomeProfilo { get; set; }
        public string tipo { get; set; }
        public string tipoCondominio { get; set; }
        public string codice_fiscale_rappresentante { get; set; }
        /// <summary>
        /// The only enum-typed field here; the rest are plain strings, booleans and dates.
        /// </summary>
        public AccediCome_Enum accedi_comeEnum { get; set; }
        public string presso { get; set; }
        public string indirizzo { get; set; }
        public string civico { get; set; }
        public string cap { get; set; }
        public string localita { get; set; }
        public string comune { get; set; }
        public string codice_catastale_comune { get; set; }
        public string provincia { get; set; }
        public string nazione { get; set; }
        public string email { get; set; }
        public string telefono { get; set; }
        public string cellulare { get; set; }
        public string fax { get; set; }
        public string iban { get; set; }
        public bool attivo { get; set; }
        public bool associato { get; set; }
        public bool fattura_al_soggetto { get; set; }
        public bool rid { get; set; }
        public bool eliminato_logicamente { get; set; }
        public bool modificabile { get; set; }
        public bool nuovo_soggetto { get; set; }
        /// <summary>
        /// Nullable, so a subject with no recorded change or crm send has no date at all instead of
        /// DateTime's minimum value.
        /// </summary>
        public DateTime? dataora_ultima_modifica { get; set; }
        public DateTime? dataora_ultimo_invio_crm { get; set; }
        /// <summary>
        /// Starts as an empty list, so a subject saved without officers never carries a null list.
        /// </summary>
        public List<CResponsabilePrivacyDTO> responsabili_privacy { get; set; } = new List<CResponsabilePrivacyDTO>();
    }
}
