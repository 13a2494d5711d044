/*
 * Groups one license with its subjects; the subject list starts empty, the license null.
 */
using System.Collections.Generic;

namespace GecoWebScraping.Classi
{
    public class AttivazioneLicenzeXML
    {
        public LicenzaXML licenza { get; set; }
        public List<CSoggettoFiscale> condomini { get; set; } = new List<CSoggettoFiscale>();
    }
}
