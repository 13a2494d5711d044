namespace GecoWebScraping.Classi
{
    /// <summary>
    /// Parametri di lancio di un'operazione, impostati da IstanziaParametriDefault di ciascuna.
    /// I valori predefiniti sono quelli delle operazioni che non li impostano: scelta di più soggetti
    /// fiscali con credenziali AdE e controllo dei servizi licenziati.
    /// </summary>
    public class CParametriLancioOperazioneBase
    {
        public CModalitaLancioOperazioneEnum ModalitaLancioOperazione { get; set; } = CModalitaLancioOperazioneEnum.Asincrona;
        public bool MostraBrowser { get; set; }
        public bool ProduceFiles { get; set; }
        public bool AbilitaProfiliMultipli { get; set; }
        public bool AbilitaCondominiMultipli { get; set; } = true;
        public bool AbilitaSceltaCondomini { get; set; } = true;
        public bool AbilitaOperazioneVerifica { get; set; }
        public bool AbilitaIncollaDaExcel { get; set; }
        public bool AbilitaControlloServiziNeiGestori { get; set; } = true;
        public bool DisabilitaCondominiSenzaLicenza { get; set; } = true;
        public bool UtilizzaUltimiParametriLancio { get; set; }
        public bool RichiedeCredenzialiAde { get; set; } = true;
        public bool RichiediCodiceFiscale { get; set; }
        public bool SoloProfiliCaf { get; set; }
    }
}
