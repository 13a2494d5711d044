using TestScrapingLauncher.Controlli;

namespace GecoWebScraping.Classi
{
    /// <summary>
    /// Un'operazione lanciabile dalla finestra principale con il suo bottone.
    /// </summary>
    public class COpzioniOperazione
    {
        public COpzioniOperazione(string pNomeOperazione, TMaxRadButton pBottone, OperazioniDisponibiliEnum pOperazione)
        {
            nomeOperazione = pNomeOperazione;
            bottoneRiferimento = pBottone;
            operazione = pOperazione;
        }
        public string nomeOperazione { get; set; }
        public TMaxRadButton bottoneRiferimento { get; set; }
        public OperazioniDisponibiliEnum operazione { get; set; }
        public string testoHelp { get; set; }
        /// <summary>
        /// Ticked in the purchase screen.
        /// </summary>
        public bool selezionata { get; set; }
        public bool operazioneLicenziata { get; set; }
    }
}
