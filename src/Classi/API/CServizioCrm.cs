using System.Collections.Generic;

namespace TestScrapingLauncher.Classi.API
{
    /// <summary>
    /// Servizio del catalogo crm; i flag arrivano come "1"/"0".
    /// </summary>
    public class CServizioCrm
    {
        public string Nome { get; set; }
        public string Condomini { get; set; }
        public string Fiscali { get; set; }
        public string Rateo { get; set; }
        public List<CVarianteServizio> Varianti { get; set; } = new List<CVarianteServizio>();
    }
}
