// Placeholder declarations generated from the build's missing symbols; each issue replaces its own with working code.
using System;
using GecoWebScraping.Classi.Dati;

namespace GecoWebScraping.Classi.Dati
{
    public partial class CDatiFattura
    {
        public string CodiceSoggettoFiscale { get; set; }
        public string IdentificativoFornitore { get; set; }
        public string PartitaIvaFornitore { get; set; }
        public string NomeFornitore { get; set; }
        public CDurcFornitori InfoDurc { get; set; }
        public string PercorsoFilePdfScaricato { get; set; }
        public string PercorsoFileXmlScaricato { get; set; }
        public string TipoDocumento { get; set; }
        public string NumeroFattura { get; set; }
        public DateTime DataEmissione { get; set; }
        public string NomeCliente { get; set; }
        public decimal Imponibile { get; set; }
        public decimal Imposta { get; set; }
        public DateTime DataRicezione { get; set; }
        public string SdiFile { get; set; }
    }
}
