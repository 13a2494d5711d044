// Placeholder declarations generated from the build's missing symbols; each issue replaces its own with working code.
using System;
using System.Collections.Generic;
using GecoWebScraping.Classi;

namespace GecoWebScraping.Classi
{
    public partial class CDatiLicenza
    {
        public bool datiLicenzaCaricati { get; set; }
        public string ragioneSociale { get; set; }
        public List<CDatiServizio> lstServizi { get; set; } = new List<CDatiServizio>();
    }
}
