// Placeholder declarations generated from the build's missing symbols; each issue replaces its own with working code.
using System;
using GecoWebScraping.Classi;

namespace GecoWebScraping.Classi
{
    public partial class CParametriLancioOperazioneBase
    {
        public CModalitaLancioOperazioneEnum ModalitaLancioOperazione { get; set; }
        public bool MostraBrowser { get; set; }
        public bool ProduceFiles { get; set; }
        public bool AbilitaProfiliMultipli { get; set; }
        public bool AbilitaCondominiMultipli { get; set; }
        public bool AbilitaSceltaCondomini { get; set; }
        public bool AbilitaOperazioneVerifica { get; set; }
        public bool AbilitaIncollaDaExcel { get; set; }
        public bool AbilitaControlloServiziNeiGestori { get; set; }
        public bool DisabilitaCondominiSenzaLicenza { get; set; }
        public bool UtilizzaUltimiParametriLancio { get; set; }
        public bool RichiedeCredenzialiAde { get; set; }
        public bool RichiediCodiceFiscale { get; set; }
        public bool SoloProfiliCaf { get; set; }
    }
}
