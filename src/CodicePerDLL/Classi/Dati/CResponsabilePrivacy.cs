// Placeholder declarations generated from the build's missing symbols; each issue replaces its own with working code.
using System;
using GecoWebScraping.Classi;
using CodicePerDLL.Classi.Dati;

namespace CodicePerDLL.Classi.Dati
{
    public partial class CResponsabilePrivacy
    {
        public TipoResponsabilePrivacy_Enum TipoResponsabile { get; set; }
        public int Ordine { get; set; }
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
        public string Titolo { get; set; }
        public string indirizzo_con_civico { get; set; }
        public string ChiaveLogica { get; set; }
        public string TitoloERagioneSociale { get; set; }
        public string IndirizzoCompleto { get; set; }
    }
}
