/*
 * Holds one data-processing manager of a tax subject and derives a key and display strings from
 * its fields. Each derived property reads the stored fields on every call and caches nothing, so
 * changing a field changes its results at once.
 */
using System.Linq;
using GecoWebScraping.Classi;

namespace CodicePerDLL.Classi.Dati
{
    /// <summary>
    /// Responsabile del trattamento dei dati di un soggetto fiscale.
    /// </summary>
    public class CResponsabilePrivacy
    {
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
        public string CodiceCatastaleComune { get; set; }
        public string DescrizioneComune { get; set; }
        public string Localita { get; set; }
        public string Provincia { get; set; }
        public string Nazione { get; set; }
        public string Email { get; set; }
        public string Telefono { get; set; }
        public string Cellulare { get; set; }
        public string CampoNoteAltroResponsabile { get; set; }

        /// <summary>
        /// Distingue i responsabili di uno stesso soggetto: ordine e codici.
        /// </summary>
        public string ChiaveLogica
        {
            // Managers that share order and both codes get the same key. Empty codes still keep
            // their separators: order 2 with only a tax code "ABC" gives "2|ABC|".
            get { return $"{Ordine}|{CodiceFiscale}|{PartitaIVA}"; }
        }

        public string indirizzo_con_civico
        {
            // With a blank civic number the street is returned alone, so no dangling comma
            // appears.
            get { return string.IsNullOrWhiteSpace(Civico) ? Indirizzo : $"{Indirizzo}, {Civico}"; }
        }

        public string TitoloERagioneSociale
        {
            // Trim removes the joining space when the title or the name is empty or null.
            get { return $"{Titolo} {RagioneSociale}".Trim(); }
        }

        public string IndirizzoCompleto
        {
            get
            {
                // The province is wrapped in brackets only when present, so a blank province adds
                // no empty "()".
                string provincia = string.IsNullOrWhiteSpace(Provincia) ? "" : $"({Provincia})";
                // Blank parts are dropped before joining, which avoids double spaces: "Via Roma",
                // "5", "20100", "Milano", "MI" gives "Via Roma, 5 20100 Milano (MI)".
                return string.Join(" ", new[] { indirizzo_con_civico, CAP, DescrizioneComune, provincia }.Where(s => !string.IsNullOrWhiteSpace(s)));
            }
        }
    }
}
