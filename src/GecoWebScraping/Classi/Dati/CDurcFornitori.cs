// Placeholder declarations generated from the build's missing symbols; each issue replaces its own with working code.
using System;
using GecoWebScraping.Classi.Dati;

namespace GecoWebScraping.Classi.Dati
{
    public partial class CDurcFornitori
    {
        public string CodiceFiscalePiva { get; set; }
        public string Descrizione { get; set; }
        public DateTime DataUltimaRichiesta { get; set; }
        public DateTime DataScadenza { get; set; }
        public CStatoDurcFornitoreEnum Stato { get; set; }
        public string PecMittente { get; set; }
        public string SoggettoRichiedente { get; set; }
        public string NomeFile { get; set; }
        public string IdRichiesta { get; set; }
        public string RiepilogoTestuale() => throw new NotImplementedException();
        public static CDurcFornitori CDurcFornitori_CreaVuoto(string pCodiceFiscalePiva) => throw new NotImplementedException();
    }
}
