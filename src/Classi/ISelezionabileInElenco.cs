namespace TestScrapingLauncher.Classi
{
    /// <summary>
    /// Elemento con codice e descrizione che si può scegliere in un elenco (UcSceltaElementi).
    /// </summary>
    public interface ISelezionabileInElenco
    {
        string Codice { get; set; }
        string Descrizione { get; set; }
    }
}
