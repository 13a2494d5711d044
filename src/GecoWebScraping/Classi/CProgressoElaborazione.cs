/*
 * Plain holder for a progress report: a percentage, an element number out of a total, and two
 * message texts.
 */
namespace GecoWebScraping.Classi
{
    public class CProgressoElaborazione
    {
        public int PercentualeAvanzamento { get; set; }
        public int NumeroElemento { get; set; }
        public int TotaleElementi { get; set; }
        public string MessaggioDaFormattare { get; set; }
        public string MessaggioPersonalizzato { get; set; }
    }
}
