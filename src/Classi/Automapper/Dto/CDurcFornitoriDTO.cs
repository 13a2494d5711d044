// Placeholder declarations generated from the build's missing symbols; each issue replaces its own with working code.
using System;
using GecoWebScraping.Classi.Dati;

namespace TestScrapingLauncher.Classi.Automapper.Dto
{
    public partial class CDurcFornitoriDTO
    {
        public string CodiceFiscalePiva { get; set; }
        public string Descrizione { get; set; }
        public DateTime DataUltimaRichiesta { get; set; }
        public DateTime DataScadenza { get; set; }
        public CStatoDurcFornitoreEnum Stato { get; set; }
    }
}
