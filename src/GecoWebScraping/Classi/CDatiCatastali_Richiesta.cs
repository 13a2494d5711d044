using System.Collections.Generic;

namespace GecoWebScraping.Classi
{
    /// <summary>
    /// Richiesta di verifica dei dati catastali di un condominio con le sue unità immobiliari
    /// </summary>
    public class CDatiCatastali_Richiesta
    {
        public CDatiCatastali_Richiesta(string pIdCondominio, string pCodiceFiscale)
        {
            idCondominio = pIdCondominio;
            codiceFiscale = pCodiceFiscale;
        }
        public string idCondominio { get; set; }
        public string codiceFiscale { get; set; }
        public List<CDatiCatastaliUI_Richiesta> listaUI { get; set; } = new List<CDatiCatastaliUI_Richiesta>();
    }
}
