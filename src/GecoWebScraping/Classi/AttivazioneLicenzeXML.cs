// Placeholder declarations generated from the build's missing symbols; each issue replaces its own with working code.
using System;
using System.Collections.Generic;
using GecoWebScraping.Classi;

namespace GecoWebScraping.Classi
{
    public partial class AttivazioneLicenzeXML
    {
        public LicenzaXML licenza { get; set; }
        public List<CSoggettoFiscale> condomini { get; set; } = new List<CSoggettoFiscale>();
    }
}
