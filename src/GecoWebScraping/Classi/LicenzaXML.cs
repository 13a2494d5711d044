// Placeholder declarations generated from the build's missing symbols; each issue replaces its own with working code.
using System;
using GecoWebScraping.Classi;

namespace GecoWebScraping.Classi
{
    public partial class LicenzaXML
    {
        public string codice { get; set; }
        public string password { get; set; }
        public string ragionesociale { get; set; }
    }
}
