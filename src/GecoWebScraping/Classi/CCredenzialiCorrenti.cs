// Placeholder declarations generated from the build's missing symbols; each issue replaces its own with working code.
using System;
using System.Collections.Generic;
using GecoWebScraping.Classi;
using TestScrapingLauncher.Classi;

namespace GecoWebScraping.Classi
{
    public partial class CCredenzialiCorrenti
    {
        public CCredenzialiCorrenti(CConfigurazioneProfiloCaronte pProfilo) { }
        public string pUserName { get; set; }
        public string pPassword { get; set; }
        public string pCodPin { get; set; }
        public string pCodiceFiscale { get; set; }
        public string pCodiceSegreto { get; set; }
        public TipoLoginEnum tipoLogin { get; set; }
        public bool Valide { get; set; }
        public CEsitoOperazione Esito { get; set; }
        public List<CSoggettoFiscale> listaSoggettiFiscali { get; set; } = new List<CSoggettoFiscale>();
        public List<string> listaCFPivaSoggettiFiscali { get; set; } = new List<string>();
    }
}
