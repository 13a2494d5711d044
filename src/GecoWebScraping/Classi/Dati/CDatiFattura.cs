// Placeholder declarations generated from the build's missing symbols; each issue replaces its own with working code.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using GecoWebScraping;
using GecoWebScraping.Classi;
using GecoWebScraping.Classi.Dati;
using CodicePerDLL.Classi.Dati;
using MessaggiTrayGeco.ClassiDati;
using TMaxNamedPipes;
using TestScrapingLauncher;
using TestScrapingLauncher.Classi;
using TestScrapingLauncher.Classi.API;
using TestScrapingLauncher.Classi.Interfacce;
using TestScrapingLauncher.Classi.Operazioni;
using TestScrapingLauncher.Controlli;
using TestScrapingLauncher.Forms;
using TestScrapingLauncher.Forms.Controlli;
using Microsoft.Web.WebView2.WinForms;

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
