namespace TestScrapingLauncher.Classi.API
{
    /// <summary>
    /// Variante (listino) di un servizio del catalogo crm.
    /// </summary>
    public class CVarianteServizio
    {
        public string CodiceVariante { get; set; }
    }
}
