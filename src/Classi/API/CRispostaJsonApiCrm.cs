namespace TestScrapingLauncher.Classi.API
{
    /// <summary>
    /// Risposta generica delle api del crm (testo in contents).
    /// </summary>
    public class CRispostaJsonApiCrm
    {
        public string contents { get; set; }
    }
}
