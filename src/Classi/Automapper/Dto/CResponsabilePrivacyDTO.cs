/*
 * Stores one privacy officer of a fiscal subject: its kind and position, identity, address and
 * contacts, plus a free-text notes field.
 */
using GecoWebScraping.Classi;

namespace TestScrapingLauncher.Classi.Automapper.Dto
{
    public class CResponsabilePrivacyDTO
    {
        /// <summary>
        /// Enum from GecoWebScraping; every other field is a plain int or string.
        /// </summary>
        public TipoResponsabilePrivacy_Enum TipoResponsabile { get; set; }
        public int Ordine { get; set; }
        public string Titolo { get; set; }
        public string RagioneSociale { get; set; }
        public string CodiceFiscale { get; set; }
        public string PartitaIVA { get; set; }
        public string Presso { get; set; }
        public string Indirizzo { get; set; }
        public string Civico { get; set; }
        public string CAP { get; set; }
        /// <summary>
        /// The municipality is stored both as a cadastral code and as a description, alongside the
        /// locality.
        /// </summary>
        public string CodiceCatastaleComune { get; set; }
        public string DescrizioneComune { get; set; }
        public string Localita { get; set; }
        public string Provincia { get; set; }
        public string Nazione { get; set; }
        public string Email { get; set; }
        public string Telefono { get; set; }
        public string Cellulare { get; set; }
        public string CampoNoteAltroResponsabile { get; set; }
    }
}
