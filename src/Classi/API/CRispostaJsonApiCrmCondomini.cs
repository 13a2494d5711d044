/*
 * Wraps the condominium list of the crm reply. The list starts empty rather than null.
 */
using System.Collections.Generic;

namespace TestScrapingLauncher.Classi.API
{
    /// <summary>
    /// Risposta di /api/lista_condomini.php.
    /// </summary>
    public class CRispostaJsonApiCrmCondomini
    {
        public List<CCondominiDaCrm> condomini { get; set; } = new List<CCondominiDaCrm>();
    }
}
