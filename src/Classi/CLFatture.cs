/*
 * Downloads electronic invoices as a launch operation. The user picks dates and options in a form,
 * which is prefilled from the previous launch when one is on record. The choices land in
 * parametriLancioAggiuntivi, where the pre-launch checks, both download paths and result display
 * read them. The synchronous path hands the whole download to the browser window. The asynchronous
 * path uses CGestoreFatture and keeps its invoice list in DatiAggiuntivi, and
 * InterpretaRisultatoGenerale reads that list back to show the invoice form.
 * SalvataggioUltimiParametriLancio adds the processed profiles and subjects to
 * ultimiParametriLancio, the same object the form is prefilled from.
 */
using AutoMapper;
using GecoWebScraping;
using GecoWebScraping.Classi;
using GecoWebScraping.Classi.Dati;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using TestScrapingLauncher.Classi.API;

namespace TestScrapingLauncher.Classi

{
    public class CLFatture : CLancioOperazioneBase
    {
        /// <summary>
        /// Delegates the whole folder check to CUtility; the returned string carries whatever it
        /// reports about reaching folderName.
        /// </summary>
        protected override string GetErroriVerificaCartelle(string folderName)
        {
            return CUtility.VerificaSeCartellaRaggiungibile(folderName);
        }

        /// <summary>
        /// In verification mode (soloVerifica) no form is shown and a bare response is built.
        /// Otherwise the user edits a CParametriLancio in UcParametriLancioOperazione, and the
        /// form's answer becomes the result.
        /// </summary>
        protected override async Task<CRispostaParametriLancio> OttieniParametriAggiuntivi()
        {
            CRispostaParametriLancio mRisposta = null;

            if (!soloVerifica)
            {
                var ucParametriLancio = new UcParametriLancioOperazione(formRef, TipoOperazione, formRef);
                CParametriLancio mParametriLancio = new CParametriLancio();

                // With a previous launch on record, the date range and every option are prefilled
                // from it. The visibility flags are true in both branches, so the form shows the
                // same fields either way.
                if (ultimiParametriLancio != null)
                {
                    mParametriLancio = new CParametriLancio()
                    {
                        pVisibilitaCartella = true,
                        pVisibilitaAdesioneAutomatica = true,
                        pVisibilitaEscludiSdiTmax = true,
                        pVisibilitaSeparaCartelleSoggetti = true,
                        pVisibilitaVerificaDurc = true,
                        pVisibilitaSuddividiSDI = true,
                        pVisibilitaSalvaPDF = true,
                        pVisibilitaFattureEmesse = true,
                        pvisibilitaConvertiP7m = true,
                        pDallaData = ultimiParametriLancio.dataDa,
                        pAllaData = ultimiParametriLancio.dataA,
                        pValoreCartella = ultimiParametriLancio.Cartella,
                        pValoreAdesioneAutomatica = ultimiParametriLancio.AdesioneAutomatica,
                        pValoreEscludiSdiTmax = ultimiParametriLancio.EscludiSDITmax,
                        pValoreSeparaCartelleSoggetti = ultimiParametriLancio.CreaCartellaPerSoggetto,
                        pValoreVerificaDurc = ultimiParametriLancio.VerificaDurc,
                        pValoreSuddividiSDI = ultimiParametriLancio.SuddividiPerSDI,
                        pValoreSalvaPDF = ultimiParametriLancio.SalvaPDF,
                        pValoreFattureEmesse = ultimiParametriLancio.FattureEmesse,
                        pValoreConvertiP7m = ultimiParametriLancio.Convertip7mInXml
                    };
                }
                else
                {
                    // First launch: every value keeps its default except p7m conversion, which
                    // starts enabled.
                    mParametriLancio = new CParametriLancio()
                    {
                        pVisibilitaCartella = true,
                        pVisibilitaAdesioneAutomatica = true,
                        pVisibilitaEscludiSdiTmax = true,
                        pVisibilitaSeparaCartelleSoggetti = true,
                        pVisibilitaVerificaDurc = true,
                        pVisibilitaSuddividiSDI = true,
                        pVisibilitaSalvaPDF = true,
                        pVisibilitaFattureEmesse = true,
                        pvisibilitaConvertiP7m = true,
                        pValoreConvertiP7m = true
                    };
                }

                mRisposta = await ucParametriLancio.MostraForm(TipoOperazione, mParametriLancio);
            }
            else
            {
                // Only the two dates are set, both to the current time, so options read later such
                // as VerificaDurc, EscludiSDITmax or Cartella keep their default values in
                // verification mode.
                mRisposta = new CRispostaParametriLancio();
                mRisposta.dallaData = DateTime.Now;
                mRisposta.allaData = DateTime.Now;
            }

            return mRisposta;
        }

        /// <summary>
        /// The base runs first. The names of the processed profiles and the tax codes of the
        /// processed subjects are then stored, and the configuration save comes after both
        /// assignments.
        /// </summary>
        protected override void SalvataggioUltimiParametriLancio()
        {
            base.SalvataggioUltimiParametriLancio();
            ultimiParametriLancio.listaNomiProfili = profiliDaElaborare.Select(x => x.nome).ToList();
            ultimiParametriLancio.listaCfSoggetti = listaSoggettiFiscaliDaElaborare.Select(x => x.cf_piva).ToList();
            CComuniStatiche.SalvaConfigurazione();
        }

        /// <summary>
        /// Synchronous path: the browser window's OttieniFattureXMLSync does the whole download and
        /// its result is returned unchanged. Progress reaches the form through the delegate
        /// installed below.
        /// </summary>
        protected override CEsitoOperazione OperazioneSync(CCredenzialiCorrenti pCredenzialiCorrenti, CConfigurazioneProfiloCaronte pProfilo)
        {
            IncrementaNrOperazioneInEsecuzione();

            formRef.InizializzaProgressoElaborazione(this);

            // Plain assignment replaces any handler previously set on this logWriter. Each report
            // is logged, then forwarded to the form's progress display.
            formRef.FinestraBrowser.logWriter.delegatoPercentualeAvanzamento = (pPercentualeAvanzamento, pElemento, pTotaleElementi) =>
            {
                this.Logga($"......................Percentuale avanzamento {pPercentualeAvanzamento}", Color.LightSkyBlue);
                formRef.NotificaProgressoElaborazione(
                    pPercentualeAvanzamento, pElemento, pTotaleElementi, logMessageFormat: "Elaborati {0} di {1}", dettaglioTenuta: "");
            };

            // Issued invoices are always requested on this path, whatever FattureEmesse option was
            // chosen in the form.
            bool mFlagFattureEmesse = true;
            List<string> mDatiSugeco = new List<string>();
            List<string> mNomiFilesDaElaborare = new List<string>();
            List<string> mRegistraPrimaNota = new List<string>();

            // The exclusion argument is true when either the form option or the profile flag asks
            // for it. Dates, credentials and the subject list come from the form and the current
            // credentials.
            return formRef.FinestraBrowser.OttieniFattureXMLSync(pCredenzialiCorrenti.pUserName, pCredenzialiCorrenti.pPassword, pCredenzialiCorrenti.pCodPin
                    , parametriLancioAggiuntivi.dallaData, parametriLancioAggiuntivi.allaData, pCredenzialiCorrenti.listaCFPivaSoggettiFiscali
                    , mDatiSugeco, mRegistraPrimaNota, cancellationTokenSource
                    , pProfilo.codice_licenza, pProfilo.password_licenza, false, settings.timeout, mNomiFilesDaElaborare, settings.mostra_browser, true
                    , parametriLancioAggiuntivi.EscludiSDITmax || pProfilo.escludi_sdi_tmax,
                    false, parametriLancioAggiuntivi.CreaCartellaPerSoggetto, pCredenzialiCorrenti.tipoLogin,
                     parametriLancioAggiuntivi.Cartella, true, mFlagFattureEmesse);
        }

        /// <summary>
        /// Asynchronous path: after the guard checks, CGestoreFatture drives the browser window,
        /// and its invoice list is stored in DatiAggiuntivi for InterpretaRisultatoGenerale.
        /// </summary>
        protected override async Task<CEsitoOperazione> OperazioneAsync(CCredenzialiCorrenti pCredenzialiCorrenti, CConfigurazioneProfiloCaronte pProfilo)
        {
            CEsitoOperazione mEsitoOperazione = new CEsitoOperazione();
            formRef.InizializzaProgressoElaborazione(this);

            // An ERRORE from CheckOperazioneInCorso is returned unchanged, before any browser or
            // download work.
            var mRisultatoCheck = CheckOperazioneInCorso();

            if (mRisultatoCheck.esito == EsitoOperazioneEnum.ERRORE)
            {
                return mRisultatoCheck;
            }

            if (ParametriLancio.MostraBrowser)
            {
                formRef.FinestraBrowser.Show();
            }

            // IstanziaParametriDefault sets ParametriLancio to this type. The as cast yields null
            // for any other type, and the download call below reads properties from it.
            CParametriLancioOperazioneScaricoFatture mParametriLancio = ParametriLancio as CParametriLancioOperazioneScaricoFatture;
            CGestoreFatture gestore = new CGestoreFatture(formRef.FinestraBrowser);

            // This check comes after the browser may already have been shown. With no fiscal
            // subjects the run stops with ERRORE naming the operation.
            if (pCredenzialiCorrenti.listaSoggettiFiscali.Count == 0)
            {
                mEsitoOperazione.esito = EsitoOperazioneEnum.ERRORE;
                mEsitoOperazione.descrizione = $"Impossibile eseguire l'operazione {NomeOperazione}";
                return mEsitoOperazione;
            }

            List<string> mDatiSugeco = new List<string>();
            List<string> mNomiFilesDaElaborare = new List<string>();
            List<string> mRegistraPrimaNota = new List<string>();
            // Exclusion follows the launch form's choice or the profile's escludi_sdi_tmax, as on
            // the synchronous path.
            gestore.escludiSDITMax = parametriLancioAggiuntivi.EscludiSDITmax || pProfilo.escludi_sdi_tmax;

                // ConfigureAwait(false) lets the rest of this method resume off the UI thread, so
                // the lines after the await must not touch controls; they only store the list and
                // return.
                mEsitoOperazione = await gestore.OttieniFattureXML(pCredenzialiCorrenti.pUserName, pCredenzialiCorrenti.pPassword, pCredenzialiCorrenti.pCodPin
                    , parametriLancioAggiuntivi.dallaData, parametriLancioAggiuntivi.allaData, pCredenzialiCorrenti.listaCFPivaSoggettiFiscali
                    , mDatiSugeco, mRegistraPrimaNota, cancellationTokenSource.Token, pProfilo.codice_licenza, pProfilo.password_licenza, mParametriLancio.AbilitaControlloServiziNeiGestori
                    , mNomiFilesDaElaborare
                    , mParametriLancio.MostraBrowser,
                    soloVerifica, progress, pProfilo.tipologiaUtenza,
                    pCredenzialiCorrenti.listaSoggettiFiscali, parametriLancioAggiuntivi.SuddividiPerSDI, parametriLancioAggiuntivi.VerificaDurc,
                    parametriLancioAggiuntivi.SalvaPDF, parametriLancioAggiuntivi.FattureEmesse, parametriLancioAggiuntivi.Convertip7mInXml
                    ).ConfigureAwait(false);

            // InterpretaRisultatoGenerale reads this back as List<CDatiFattura>; a null or a
            // different type makes it skip the invoice form.
            DatiAggiuntivi = gestore.listaFatture;
            return mEsitoOperazione;
        }

        /// <summary>
        /// Because this is async void, the caller regains control at the first await and cannot
        /// observe completion or exceptions. The base handling runs synchronously before that
        /// point.
        /// </summary>
        protected override async void InterpretaRisultatoGenerale(CEsitoOperazione contenutoRisposta, CConfigurazioneProfiloCaronte profilo)
        {
            base.InterpretaRisultatoGenerale(contenutoRisposta, profilo);

            foreach (var subEsito in contenutoRisposta.listaEsitiSoggetti)
            {
                // Tax codes are matched case-insensitively. A match turns an identifier such as
                // 12345678901 into "12345678901 - Alfa"; no match leaves it as it is.
                var nomeSoggetto = listaSoggettiFiscaliDaElaborare.Where(c => c.cf_piva.ToLower() == subEsito.identificativoSoggetto.ToLower()).Select(x => x.nome).FirstOrDefault();
                if (!string.IsNullOrEmpty(nomeSoggetto))
                {
                    subEsito.identificativoSoggetto = subEsito.identificativoSoggetto + " - " + nomeSoggetto;
                }
                // Sub-results below ERRORE leave the overall outcome unchanged. When several
                // sub-results reach ERRORE or above, the last one in the list sets it.
                if (subEsito.esito >= EsitoOperazioneEnum.ERRORE)
                {
                    contenutoRisposta.esito = subEsito.esito;
                }
            }

            //In caso di errori in una delle due operazioni è opportuno visualizzare il form con il dettaglio errori
            if (contenutoRisposta.esito > EsitoOperazioneEnum.OK)
            {
                UcListaEsiti mUcEsiti = new UcListaEsiti(formRef, TipoOperazione, formRef);
                await mUcEsiti.MostraEsiti(contenutoRisposta);
            }
            

            // In verification mode the outcome list is shown whatever the outcome, in addition to
            // the error display above when that also applied.
            if (soloVerifica)
            {
                Logga("Risultato " + Environment.NewLine + Environment.NewLine, Color.Black);
                UcListaEsiti mVerifiche = new UcListaEsiti(formRef, TipoOperazione, formRef);
                await mVerifiche.MostraEsiti(contenutoRisposta);
            }

            else

            {
                // Invoices are shown only outside verification mode, and only when the async path
                // left a non-empty List<CDatiFattura>. The DURC flag and the profile name go to
                // the invoice form.
                var listaFatture = DatiAggiuntivi as List<CDatiFattura>;

                if (listaFatture != null && listaFatture.Count > 0)
                {
                    UcListaFatture mFatture = new UcListaFatture(formRef, TipoOperazione, formRef);
                    await mFatture.MostraForm(listaFatture, parametriLancioAggiuntivi.VerificaDurc, profilo.nome);
                }
            }


        }

        /// <summary>
        /// Two checks are added after the base checks, and a failing base check returns first. One
        /// is a date window for demo licences; the other is a PEC account prompt when DURC checking
        /// is on.
        /// </summary>
        public override CEsitoOperazione VerificaPreLancio(CConfigurazioneProfiloCaronte pProfilo)
        {
            var mRisultato = base.VerificaPreLancio(pProfilo);

            if (mRisultato.esito != EsitoOperazioneEnum.OK)
            {
                return mRisultato;
            }

            if (pProfilo.demo == true)
            {
                // The window ends on the registration date and starts three calendar months
                // earlier, both without time. AddMonths clamps to the end of a month, so a
                // registration on the 31st that lands three months back in a 30-day month starts
                // the window on the 30th.
                var dataMin = pProfilo.data_inserimento.Date.AddMonths(-3);
                var dataMax = pProfilo.data_inserimento.Date;

                // Both launch dates are compared by their date part only.
                bool isInRange = CUtility.IntervalloDateCompresoInEstremi(parametriLancioAggiuntivi.dallaData.Date, parametriLancioAggiuntivi.allaData.Date, dataMin, dataMax);

                if (!isInRange)
                {
                    CUtility.CaronteMessageBox($"Il profilo utente selezionato ha una licenza demo.\n\r\n\rL'operazione in modalità licenza demo consente di scaricare soltanto i dati degli ultimi tre mesi antecedenti la data di registrazione dell'utente.\n\r\n\rPeriodo massimo consentito: {dataMin.ToString("dd/MM/yyyy")} {dataMax.ToString("dd/MM/yyyy")}",
                       "Attenzione",
                       System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Stop);
                    // Returning here means the DURC prompt below is never reached.
                    mRisultato.esito = EsitoOperazioneEnum.ERRORE;
                    return mRisultato;
                }
            }

            // The prompt appears only when DURC checking is requested and the profile has no PEC
            // account. A false answer turns the outcome into ERRORE; otherwise the base result
            // passes through.
            if (parametriLancioAggiuntivi.VerificaDurc && pProfilo != null && !pProfilo.IsAccountPecConfigurato())
            {
                if (!CUtility.CaronteMessageBox("Si è scelto di effettuare anche la verifica dei Durc, ma il profilo sul quale si sta lavorando non ha configurato un account email per l'invio di PEC; questo sarà necessario nel caso si volesse richiedere uno o più Durc relativi ai fornitori in fattura. Procedere ugualmente?\n\r\n\rProcedendo sarà comunque possibile scaricare le fatture e consultare lo stato dei Durc già a sistema."
                        , "Attenzione", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Exclamation))
                    mRisultato.esito = EsitoOperazioneEnum.ERRORE;
            }


            return mRisultato;
        }


        /// <summary>
        /// Replaces the base defaults with invoice-specific settings: multiple profiles, a
        /// verification mode, reuse of the last launch parameters and an XLSX result format.
        /// Browser visibility comes from the settings.
        /// </summary>
        protected override void IstanziaParametriDefault()
        {
            base.IstanziaParametriDefault();
            var prms = new CParametriLancioOperazioneScaricoFatture();
            prms.ProduceFiles = true;
            prms.AbilitaProfiliMultipli = true;
            prms.UtilizzaUltimiParametriLancio = true;
            prms.AbilitaOperazioneVerifica = true;
            prms.FormatoRisultato = FormatoFile.XLSX;
            prms.ModalitaLancioOperazione = CModalitaLancioOperazioneEnum.Asincrona;
            prms.MostraBrowser = settings.mostra_browser;
            ParametriLancio = prms;
        }
    }
}
