using System;
using GecoWebScraping.Classi.Dati;
using LiteDB;

namespace TestScrapingLauncher.Classi.Automapper.Dto
{
    /// <summary>
    /// DURC di un fornitore nella collezione "durcCollection": la chiave è il codice fiscale / partita iva.
    /// </summary>
    public class CDurcFornitoriDTO
    {
        [BsonId]
        public string CodiceFiscalePiva { get; set; }
        public string Descrizione { get; set; }
        public DateTime DataUltimaRichiesta { get; set; }
        public DateTime DataScadenza { get; set; }
        public CStatoDurcFornitoreEnum Stato { get; set; }
        public string PecMittente { get; set; }
        public string SoggettoRichiedente { get; set; }
        public string NomeFile { get; set; }
        public string IdRichiesta { get; set; }
    }
}
