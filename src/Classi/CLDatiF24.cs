/*
 * Configures and runs the F24 file download operation on top of CLancioOperazioneBase.
 * OttieniParametriAggiuntivi prefills the launch dialog, either from the last saved launch or from
 * defaults. IstanziaParametriDefault installs a CParametriLancioOperazioneDatiF24, which both
 * operation paths later cast ParametriLancio back to. VerificaPreLancio can stop a launch when a
 * demo profile asks for a period outside its allowed window. The work itself goes through the
 * browser window: OperazioneSync calls its synchronous F24 method for the first subject only,
 * while OperazioneAsync hands the whole subject list to a CGestoreFileF24. The outcome is then
 * listed in a UcListaEsiti.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using GecoWebScraping;
using GecoWebScraping.Classi;
using TestScrapingLauncher.Classi;

namespace TestScrapingLauncher.Classi
{
    public class CLDatiF24 : CLancioOperazioneBase
    {
        protected override string GetErroriVerificaCartelle(string folderName)
        {
            return CUtility.VerificaSeCartellaRaggiungibile(folderName);
        }

        /// <summary>
        /// Builds the values that prefill UcParametriLancioOperazione and returns the dialog's
        /// response. Both branches show the folder and per-subject-folder options and hide the
        /// automatic-adhesion and EscludiSdiTmax ones.
        /// </summary>
        protected override async Task<CRispostaParametriLancio> OttieniParametriAggiuntivi()
        {
            UcParametriLancioOperazione control = new UcParametriLancioOperazione(formRef, TipoOperazione, formRef);
            CParametriLancio parametriLancio = new CParametriLancio();
            // With a previous launch saved, its start date, folder and flags are reused, but the
            // end date is always reset to now. A rerun therefore spans from the old start date up
            // to the current moment.
            if (ultimiParametriLancio != null)
            {
                parametriLancio = new CParametriLancio()
                {
                    pVisibilitaCartella = true,
                    pVisibilitaAdesioneAutomatica = false,
                    pVisibilitaEscludiSdiTmax = false,
                    pVisibilitaSeparaCartelleSoggetti = true,
                    pDallaData = ultimiParametriLancio.dataDa,
                    pAllaData = DateTime.Now,
                    pValoreCartella = ultimiParametriLancio.Cartella,
                    pValoreAdesioneAutomatica = ultimiParametriLancio.AdesioneAutomatica,
                    pValoreEscludiSdiTmax = ultimiParametriLancio.EscludiSDITmax,
                    pValoreSeparaCartelleSoggetti = ultimiParametriLancio.CreaCartellaPerSoggetto,
                    pValoreVerificaDurc = ultimiParametriLancio.VerificaDurc,
                    pValoreSuddividiSDI = ultimiParametriLancio.SuddividiPerSDI,
                    pValoreSalvaPDF = ultimiParametriLancio.SalvaPDF,
                    pValoreFattureEmesse = ultimiParametriLancio.FattureEmesse
                };
            }
            else
            {
                // On a first launch the range covers the last month, and AddMonths clamps the day:
                // run on day 31 of a month that follows a 30-day month, the range starts on day
                // 30. Output goes to the Windows user folder, and pValoreFattureEmesse is not set
                // here, so it keeps its default.
                parametriLancio = new CParametriLancio()
                {
                    pVisibilitaCartella = true,
                    pVisibilitaAdesioneAutomatica = false,
                    pVisibilitaEscludiSdiTmax = false,
                    pVisibilitaSeparaCartelleSoggetti = true,
                    pDallaData = DateTime.Now.AddMonths(-1),
                    pAllaData = DateTime.Now,
                    pValoreCartella = CUtility.GetPercorsoCartellaUtenteWindows(),
                    pValoreAdesioneAutomatica = true,
                    pValoreEscludiSdiTmax = false,
                    pValoreSeparaCartelleSoggetti = true,
                    pValoreVerificaDurc = false,
                    pValoreSuddividiSDI = false,
                    pValoreSalvaPDF = false
                };
            }
            return await control.MostraForm(TipoOperazione, parametriLancio);
        }

        /// <summary>
        /// Funzione dedicata alla copia ed al salvataggio su file delle informazioni relative alla configurazione
        /// dell'ultimo lancio dell'operazione corrente.
        /// </summary>
        protected override void SalvataggioUltimiParametriLancio()
        {
            // Salvo gli ultimi elementi che verranno utilizzati dal lancio futuro dell'operazione
            base.SalvataggioUltimiParametriLancio();
            // La seguente istruzione consente di salvare le impostazioni correnti per poterle riutilizzare
            // nel futuro. 
            ultimiParametriLancio.listaNomiProfili = profiliDaElaborare.Select(x => x.nome).ToList();
            // Only identifiers are stored: profile names and the cf_piva of each subject, not the
            // objects themselves.
            ultimiParametriLancio.listaCfSoggetti = listaSoggettiFiscaliDaElaborare.Select(x => x.cf_piva).ToList();
            // Persists the shared configuration, so both lists must be assigned before this call
            // to be written out.
            CComuniStatiche.SalvaConfigurazione();
        }
        /// <summary>
        /// Funzione utilizzata per eseguire sequenzialmente i profili impostati dall'utente in modalità "Attendi completamento elaborazioni precedenti".
        /// </summary>
        /// <param name="pCredenzialiCorrenti"></param>
        /// <param name="pProfilo"></param>
        /// <returns></returns>
        protected override CEsitoOperazione OperazioneSync(CCredenzialiCorrenti pCredenzialiCorrenti, CConfigurazioneProfiloCaronte pProfilo)
        {
            // The counter and progress are set up before the subject check, so even the early
            // error return below has already been counted.
            IncrementaNrOperazioneInEsecuzione();
            formRef.InizializzaProgressoElaborazione(this);

            // Plain assignment replaces any earlier callback on the shared logWriter, so browser
            // progress reaches only this operation. Each tick is logged and forwarded to the form
            // with the "Elaborati {0} di {1}" template. For example, a tick of (50, 5, 10) passes
            // 50, 5 and 10 on.
            formRef.FinestraBrowser.logWriter.delegatoPercentualeAvanzamento = (int pPercentualeAvanzamento, int pElemento, int pTotaleElementi) =>
            {
                this.Logga(string.Format("......................Percentuale avanzamento {0}", pPercentualeAvanzamento), Color.LightSkyBlue);
                formRef.NotificaProgressoElaborazione(pPercentualeAvanzamento, pElemento, pTotaleElementi, "Elaborati {0} di {1}");
            };

            // ParametriLancio holds the object installed by IstanziaParametriDefault; the as cast
            // yields null for any other type.
            CParametriLancioOperazioneDatiF24 parametriLancioLocale = ParametriLancio as CParametriLancioOperazioneDatiF24;
            // Only the first fiscal subject of the credentials is processed here; an empty
            // subject list returns an error result, as on the asynchronous path below.
            if (pCredenzialiCorrenti.listaSoggettiFiscali.Count == 0)
            {
                return new CEsitoOperazione(EsitoOperazioneEnum.Errore, TipoErroreEnum.Nessuno, string.Format("Impossibile eseguire l'operazione {0}", NomeOperazione));
            }
            // Blocks until the browser window returns its result. The dates and file type come
            // from parametriLancioAggiuntivi, and the format and flags come from the local
            // parameters. The token source itself, not its Token, is passed.
            return formRef.FinestraBrowser.OttieniFileF24Sync(pCredenzialiCorrenti.pUserName, pCredenzialiCorrenti.pPassword, pCredenzialiCorrenti.pCodPin, pCredenzialiCorrenti.listaSoggettiFiscali.First().cf_piva, "", this.parametriLancioAggiuntivi.dallaData, this.parametriLancioAggiuntivi.allaData, this.parametriLancioAggiuntivi.tipoFileF24, parametriLancioLocale.FormatoRisultato, cancellationTokenSource, pProfilo.codice_licenza, pProfilo.password_licenza, parametriLancioLocale.AbilitaControlloServiziNeiGestori, pCredenzialiCorrenti.tipoLogin, parametriLancioLocale.MostraBrowser, true);
        }

        protected override async Task<CEsitoOperazione> OperazioneAsync(CCredenzialiCorrenti pCredenzialiCorrenti, CConfigurazioneProfiloCaronte pProfilo)
        {
            CEsitoOperazione esito = new CEsitoOperazione();

            formRef.InizializzaProgressoElaborazione(this);
            // Stops before touching the browser when CheckOperazioneInCorso reports an error,
            // returning that result as this operation's own.
            CEsitoOperazione verificaOperazioneInCorso = CheckOperazioneInCorso();
            if(verificaOperazioneInCorso.esito == EsitoOperazioneEnum.Errore)
            {
                return verificaOperazioneInCorso;
            }
            if(ParametriLancio.MostraBrowser)
                formRef.FinestraBrowser.Show();


            CParametriLancioOperazioneDatiF24 parametriLancioLocale = ParametriLancio as CParametriLancioOperazioneDatiF24;
            CGestoreFileF24 gestoreFileF24 = new CGestoreFileF24(formRef.FinestraBrowser);

            // Guards against an empty subject list; only esito and descrizione are set, and the
            // rest of the result keeps its defaults.
            if (pCredenzialiCorrenti.listaSoggettiFiscali.Count == 0)
            {
                esito.esito = EsitoOperazioneEnum.Errore;
                esito.descrizione = string.Format("Impossibile eseguire l'operazione {0}", NomeOperazione);
                return esito;
            }
            // Unlike the sync path, the manager gets the whole subject list, the secret code, the
            // progress reporter and the profile's user type. After ConfigureAwait(false) the
            // method may resume off the UI thread, and the only step left is returning esito.
            esito = await gestoreFileF24.OttieniFileF24(pCredenzialiCorrenti.pUserName,
            pCredenzialiCorrenti.pPassword,
            pCredenzialiCorrenti.pCodPin,
            pCredenzialiCorrenti.pCodiceSegreto,
            parametriLancioAggiuntivi.dallaData,
            parametriLancioAggiuntivi.allaData,
            pCredenzialiCorrenti.listaSoggettiFiscali,
            parametriLancioAggiuntivi.tipoFileF24,
            parametriLancioLocale.FormatoRisultato,
            cancellationTokenSource.Token,
            pProfilo.codice_licenza, pProfilo.password_licenza, parametriLancioLocale.AbilitaControlloServiziNeiGestori,
            parametriLancioLocale.MostraBrowser,progress,pProfilo.tipologiaUtenza).ConfigureAwait(false);

            return esito;
        }

        /// <summary>
        /// Because this is async void, the caller continues once MostraEsiti first yields and
        /// cannot observe exceptions thrown after that point. The base handling runs first, then
        /// the outcomes are listed.
        /// </summary>
        protected override async void InterpretaRisultatoGenerale(CEsitoOperazione contenutoRisposta, CConfigurazioneProfiloCaronte profilo)
        {
            base.InterpretaRisultatoGenerale(contenutoRisposta, profilo);
            UcListaEsiti control = new UcListaEsiti(formRef, TipoOperazione, formRef);
            await control.MostraEsiti(contenutoRisposta);
        }

        /// <summary>
        /// Base defaults are applied first, then ParametriLancio is replaced by the F24 type that
        /// the operation paths read. Defaults are PDF output, a single profile, reuse of the last
        /// launch and asynchronous mode, with browser visibility taken from settings.
        /// </summary>
        protected override void IstanziaParametriDefault()
        {
            base.IstanziaParametriDefault();
            CParametriLancioOperazioneDatiF24 parametriLancio = new CParametriLancioOperazioneDatiF24();
            parametriLancio.ProduceFiles = true;
            parametriLancio.AbilitaProfiliMultipli = false;
            parametriLancio.UtilizzaUltimiParametriLancio = true;
            parametriLancio.FormatoRisultato = FormatoFile.Pdf;
            parametriLancio.ModalitaLancioOperazione = CModalitaLancioOperazioneEnum.Asincrona;
            parametriLancio.MostraBrowser = settings.mostra_browser;
            ParametriLancio = parametriLancio;
        }

        public override CEsitoOperazione VerificaPreLancio(CConfigurazioneProfiloCaronte pProfilo)
        {
            CEsitoOperazione esitoPreRun = base.VerificaPreLancio(pProfilo);
            if (esitoPreRun.esito == EsitoOperazioneEnum.Effettuato)
            {
                if (pProfilo.demo == true)
                {
                    // Verifico che non sia stato scelto un periodo non compatibile
                    // con la giacenza della licenza demo
                    DateTime dataDemoDa = pProfilo.data_inserimento.Date.AddMonths(-3), dataDemoA = pProfilo.data_inserimento.Date;
                    // Both ranges are compared by Date, so times of day are ignored. For example,
                    // a profile inserted on day 10 of a month allows requests from day 10 three
                    // months earlier up to that day; a request starting one day earlier is
                    // refused.
                    DateTime dataOperazioneDa = this.parametriLancioAggiuntivi.dallaData.Date, dataOperazioneA = this.parametriLancioAggiuntivi.allaData.Date;

                    if (!CUtility.IntervalloDateCompresoInEstremi(dataOperazioneDa, dataOperazioneA, dataDemoDa, dataDemoA))
                    {
                        CUtility.CaronteMessageBox("Il profilo utente selezionato ha una licenza demo.\n\r" +
                            "\n\r" +
                            "L'operazione in modalità licenza demo consente di scaricare soltanto i dati degli ultimi tre mesi antecedenti la data di registrazione dell'utente.\n\r" +
                            "\n\r" +
                            "Periodo massimo consentito: " + dataDemoDa.ToString("dd/MM/yyyy") + " " + dataDemoA.ToString("dd/MM/yyyy")
                            , "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        // The same result object the base returned is marked Errore once the
                        // message box closes, then returned.
                        esitoPreRun.esito = EsitoOperazioneEnum.Errore;
                        return esitoPreRun;
                    }
                }
            }
            return esitoPreRun;
        }
    }

    /// <summary>
    /// Launch parameters for the F24 operation; FormatoRisultato is the file format both operation
    /// paths pass on, and it defaults to Pdf.
    /// </summary>
    public class CParametriLancioOperazioneDatiF24 : CParametriLancioOperazioneBase
    {
        public FormatoFile FormatoRisultato { get; set; }
    }
}
