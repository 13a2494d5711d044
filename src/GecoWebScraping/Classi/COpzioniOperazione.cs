// Placeholder declarations generated from the build's missing symbols; each issue replaces its own with working code.
using System;
using GecoWebScraping.Classi;
using TestScrapingLauncher.Controlli;

namespace GecoWebScraping.Classi
{
    public partial class COpzioniOperazione
    {
        public COpzioniOperazione(string pNomeOperazione, TMaxRadButton pBottone, OperazioniDisponibiliEnum pOperazione) { }
        public string nomeOperazione { get; set; }
        public TMaxRadButton bottoneRiferimento { get; set; }
        public OperazioniDisponibiliEnum operazione { get; set; }
        public string testoHelp { get; set; }
        public bool selezionata { get; set; }
        public bool operazioneLicenziata { get; set; }
    }
}
