/*
 * Holds one service catalogue entry: its code, name and description, an enabled flag, flags for
 * the kinds of management it has, and its variants, which start as an empty list.
 */
using System.Collections.Generic;
using TestScrapingLauncher.Classi.API;

namespace GecoWebScraping.Classi
{
    /// <summary>
    /// Servizio del catalogo (AppCaronte.Session.AnagraficaServizi), caricato dal crm.
    /// </summary>
    public class CServizio
    {
        public string codice { get; set; }
        public string nome { get; set; }
        public string descr { get; set; }
        public bool abilitato { get; set; }
        public bool ha_gestione_condomini { get; set; }
        public bool ha_gestione_fiscali { get; set; }
        public bool ha_gestione_ratei { get; set; }
        public List<CVarianteServizio> varianti { get; set; } = new List<CVarianteServizio>();

        /// <summary>
        /// The text shows only the code and the description, not nome. For example, codice "A1"
        /// with descr "Test" gives "A1 - Test".
        /// </summary>
        public override string ToString()
        {
            return codice + " - " + descr;
        }
    }
}
