// Placeholder declarations generated from the build's missing symbols; each issue replaces its own with working code.
using System;
using System.Drawing;
using GecoWebScraping.Classi;

namespace GecoWebScraping.Classi
{
    public partial class CEsitoSoggetto
    {
        public EsitoOperazioneEnum esito { get; set; }
        public TipoErroreEnum codiceErrore { get; set; }
        public string descrizione { get; set; }
        public string identificativoSoggetto { get; set; }
        public string percorsoFile { get; set; }
        public Image icona { get; set; }
    }
}
