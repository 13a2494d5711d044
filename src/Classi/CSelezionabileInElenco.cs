/*
 * Holds a code and description pair that implements ISelezionabileInElenco.
 */
namespace TestScrapingLauncher.Classi {
    public class CSelezionabileInElenco : ISelezionabileInElenco {
        public string Codice { get; set; }
        public string Descrizione { get; set; }
    }
}
