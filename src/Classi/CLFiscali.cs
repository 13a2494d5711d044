/*
 * Sends a fiscal telematic file. The launch form collects the file and its type, ValidazioneFile
 * lets subclasses reject the file, and CApiHelperFiscali sends it for the first selected profile.
 * The protected file-type and billing-type fields are passed to that form, so subclasses set them
 * to tailor it. The results list is shown for every outcome, success included. For demo profiles
 * an information page is opened.
 */
using System.Collections.Generic;
using GecoWebScraping.Classi;
using GecoWebScraping.Classi.Dati;
using System.Threading.Tasks;
using System;
using System.Windows.Forms;
using TestScrapingLauncher.Classi.API;

namespace TestScrapingLauncher.Classi
{
    public class CLFiscali : CLancioOperazioneBase
    {
        /// <summary>
        /// Set by subclasses (CLInvioCU sets CU) and passed to the launch form together with
        /// _tipoFatturazione.
        /// </summary>
        protected TipoFileFiscaleEnum _tipoFileFiscale;
        protected TipoFatturazioneEnum _tipoFatturazione;
        /// <summary>
        /// Filled from the form's FileTelematico at the start of OperazioneAsync, before
        /// ValidazioneFile runs, so overrides of ValidazioneFile can read it.
        /// </summary>
        protected string PercorsoFile { get; set; }

        /// <summary>
        /// Checks each subject against the licence for the CU telematic operation, whichever
        /// subclass calls it. The verdict is written onto the subject itself and mirrored as OK or
        /// WARNING in the returned result. An empty list gives a result with no sub-results, and
        /// any exception becomes an error result that names the calling function.
        /// </summary>
        public virtual CEsitoOperazione<bool> VerificaSoggettiAttivi(CConfigurazioneProfiloCaronte pProfilo, List<CSoggettoFiscale> pSoggetti)
        {
            try
            {
                CEsitoOperazione<bool> raccolta = new CEsitoOperazione<bool>();

                foreach (var soggetto in pSoggetti)
                {
                    soggetto.esito_verifiche = pProfilo.gestoreLicenza.verificaSeSoggettoFiscaleAbilitato(OperazioniDisponibiliEnum.invioTelematicoCU, soggetto.cf_piva);

                    raccolta.AggiungiEsitoSoggetto(new CEsitoSoggetto()
                    {
                        codiceErrore = TipoErroreEnum.NESSUNO,
                        esito = soggetto.esito_verifiche.IsOk == true ? EsitoOperazioneEnum.OK : EsitoOperazioneEnum.WARNING,
                        descrizione = soggetto.esito_verifiche.descrizione,
                        identificativoSoggetto = soggetto.cf_piva
                    });
                }

                return raccolta;
            }
            catch (Exception ex)
            {
                return CEsitoOperazione<bool>.CreaEsitoErrore($"Errore imprevisto in '{CUtility.GetFunzioneChiamante()}' - '{ex}'",
                        TipoErroreEnum.NESSUNO);
            }
        }

        /// <summary>
        /// Hook for subclasses; this default accepts any file.
        /// </summary>
        protected virtual CEsitoOperazione<bool> ValidazioneFile()
        {
            return new CEsitoOperazione<bool>(EsitoOperazioneEnum.OK,
                                TipoErroreEnum.NESSUNO, "");
        }

        /// <summary>
        /// Uses the first entry of profiliDaElaborare rather than pProfilo, so that list must not
        /// be empty. Failed validation returns ERRORE and a failed send returns the helper's own
        /// result; a successful send shows a message and returns a default result.
        /// </summary>
        protected override async Task<CEsitoOperazione> OperazioneAsync(CCredenzialiCorrenti pCredenzialiCorrenti, CConfigurazioneProfiloCaronte pProfilo)
        {
            CEsitoOperazione risultato = new CEsitoOperazione();
            this.PercorsoFile = this.parametriLancioAggiuntivi.FileTelematico;
            var hlpFiscali = new CApiHelperFiscali();
            var profilo = this.profiliDaElaborare[0];
            var resValFile = this.ValidazioneFile();

            if (!resValFile.IsOk)
            {
                risultato.AssegnaEsito(EsitoOperazioneEnum.ERRORE, TipoErroreEnum.NESSUNO, resValFile.descrizione);
                return risultato;
            }

            List<CSoggettoFiscale> listaSoggetti = new List<CSoggettoFiscale>();
            // An empty subject list is sent along with the file and the two types chosen in the
            // form.
            var res = await hlpFiscali.InvioFileTelematico(listaSoggetti, profilo, parametriLancioAggiuntivi.tipoFileFiscale, parametriLancioAggiuntivi.tipoFatturazione, parametriLancioAggiuntivi.FileTelematico);
            if (res.esito == EsitoOperazioneEnum.OK)
                CUtility.CaronteMessageBox($"Il file è stato inviato con successo. Adesso si aprirà il preventivo di spesa del servizio richiesto, si prega di visionare ed eventualmente accettare il preventivo per attivare l'elaborazione del file. Riceverai una mail al tuo indirizzo di posta elettronica quando il file telematico sarà elaborato.",
                    "Elaborazione file telematico", MessageBoxButtons.OK, MessageBoxIcon.Question);
            else
                return res;

            return risultato;
        }

        protected override async Task<CRispostaParametriLancio> OttieniParametriAggiuntivi()
        {
            var ucParametriLancio = new UcParametriLancioFileFiscali(formRef, TipoOperazione, formRef);
            return await ucParametriLancio.MostraForm(TipoOperazione, this._tipoFileFiscale, this._tipoFatturazione);
        }

        /// <summary>
        /// Unlike CLFatture, this shows the results list for every outcome, OK included.
        /// </summary>
        protected override async void InterpretaRisultatoGenerale(CEsitoOperazione contenutoRisposta, CConfigurazioneProfiloCaronte profilo)
        {
            base.InterpretaRisultatoGenerale(contenutoRisposta, profilo);

            UcListaEsiti mUcEsiti = new UcListaEsiti(formRef, TipoOperazione, formRef);
            await mUcEsiti.MostraEsiti(contenutoRisposta);
        }

        /// <summary>
        /// Allows a single profile and a single condominium, with condominium choice enabled and
        /// RichiedeCredenzialiAde off.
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

        /// <summary>
        /// The base handling runs but its return value is ignored; a demo information page is
        /// opened and false is returned.
        /// </summary>
        protected override bool CosaFareSeDemo(CConfigurazioneProfiloCaronte pProfilo)
        {
            base.CosaFareSeDemo(pProfilo);
            CComuniStatiche.ApriUrlVideoDemo("https://www.gartevik.it/blog/", formRef, this, TipoOperazione, pProfilo);
            return false;
        }
    }
}
