/*
 * Holds one electronic invoice as settable properties: the fiscal subject code, supplier and
 * customer data, document type and number, dates and amounts, SdiFile, the paths of the PDF and
 * XML files, and the supplier's DURC record. Nothing here computes or checks a value.
 */
using System;

namespace GecoWebScraping.Classi.Dati
{
    /// <summary>
    /// Fattura elettronica scaricata dal portale, con il fornitore e l'eventuale stato del suo DURC.
    /// </summary>
    public class CDatiFattura
    {
        public string CodiceSoggettoFiscale { get; set; }
        public string IdentificativoFornitore { get; set; }
        public string PartitaIvaFornitore { get; set; }
        public string NomeFornitore { get; set; }
        public string NomeCliente { get; set; }
        public string TipoDocumento { get; set; }
        public string NumeroFattura { get; set; }
        /// <summary>
        /// DataEmissione and DataRicezione are non-nullable DateTime, so an unset date reads as
        /// DateTime.MinValue, not null.
        /// </summary>
        public DateTime DataEmissione { get; set; }
        public DateTime DataRicezione { get; set; }
        public decimal Imponibile { get; set; }
        public decimal Imposta { get; set; }
        public string SdiFile { get; set; }
        public string PercorsoFilePdfScaricato { get; set; }
        public string PercorsoFileXmlScaricato { get; set; }
        /// <summary>
        /// InfoDurc stays null until it is assigned; CDurcFornitori_CreaVuoto builds a record in
        /// state Durc_Mai_Richiesto for a supplier with no DURC data.
        /// </summary>
        public CDurcFornitori InfoDurc { get; set; }
    }
}
