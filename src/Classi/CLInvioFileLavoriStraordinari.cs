/*
 * Runs the CLFiscali file-sending flow, changing only its launch defaults and demo page. No file
 * type is set, so the field keeps its default value.
 */
using GecoWebScraping.Classi;

namespace TestScrapingLauncher.Classi
{
    public class CLInvioFileLavoriStraordinari : CLFiscali
    {
        /// <summary>
        /// The values match CLFiscali's defaults, in a new instance that replaces the one the base
        /// created.
        /// </summary>
        protected override void IstanziaParametriDefault()
        {
            base.IstanziaParametriDefault();
            var prms = new CParametriLancioOperazioneFiscali();
            prms.AbilitaProfiliMultipli = false;
            prms.ModalitaLancioOperazione = CModalitaLancioOperazioneEnum.Asincrona;
            prms.MostraBrowser = settings.mostra_browser;
            prms.AbilitaSceltaCondomini = true;
            prms.RichiedeCredenzialiAde = false;
            prms.AbilitaCondominiMultipli = false;
            ParametriLancio = prms;
        }

        protected override bool CosaFareSeDemo(CConfigurazioneProfiloCaronte pProfilo)
        {
            base.CosaFareSeDemo(pProfilo);
            CComuniStatiche.ApriUrlVideoDemo("https://www.gartevik.it/blog/", formRef, this, TipoOperazione, pProfilo);
            return false;
        }
    }

}
