using System.Collections.Generic;

namespace TestScrapingLauncher.Classi.API
{
    /// <summary>
    /// Risposta di /api/servizi.php: catalogo dei servizi per codice.
    /// </summary>
    public class CRispostaJsonAnagraficaServizi
    {
        public Dictionary<string, CServizioCrm> Servizi { get; set; } = new Dictionary<string, CServizioCrm>();
    }
}
