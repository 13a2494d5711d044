/*
 * Runs the CLFiscali file-sending flow with the fiscal file type fixed to CU and with condominium
 * choice turned off.
 */
using GecoWebScraping.Classi;
using TestScrapingLauncher.Classi.API;

namespace TestScrapingLauncher.Classi
{
    public class CLInvioCU : CLFiscali
    {
        /// <summary>
        /// Setting the type in the constructor means the launch form built in
        /// OttieniParametriAggiuntivi receives CU.
        /// </summary>
        public CLInvioCU() :
            base()
        {
            this._tipoFileFiscale = TipoFileFiscaleEnum.CU;
        }

        /// <summary>
        /// Differs from CLFiscali's defaults only in turning condominium choice off.
        /// </summary>
        protected override void IstanziaParametriDefault()
        {
            base.IstanziaParametriDefault();
            var prms = new CParametriLancioOperazioneFiscali();
            prms.AbilitaProfiliMultipli = false;
            prms.ModalitaLancioOperazione = CModalitaLancioOperazioneEnum.Asincrona;
            prms.MostraBrowser = settings.mostra_browser;
            prms.AbilitaSceltaCondomini = false;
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
