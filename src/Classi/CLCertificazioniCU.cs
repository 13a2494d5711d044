/*
 * Downloads the CU certifications of the selected fiscal subjects for a chosen year and writes
 * them to a CSV file. A dialog asks for the year, whether to download the PDFs as well and the
 * folder, starting from the last saved choices; those choices are saved again after launch. Before
 * downloading, the licence check marks the subjects that may not use the function. OperazioneAsync
 * removes them and downloads for the rest, then copies their errors into the outcome.
 * InterpretaRisultatoGenerale turns the returned rows into a CSV file, offers to open the folder
 * and lists any per-subject errors. In demo mode, VerificaPreLancio admits only the year of the
 * user's registration.
 */
using System;
using System.Collections.Generic;

using System.Threading.Tasks;
using System.Drawing;
using Newtonsoft.Json;
using GecoWebScraping.Classi;
using System.Windows.Forms;
using System.Linq;
using AutoUpdaterDotNET;

namespace TestScrapingLauncher.Classi
{
    public class CLCertificazioniCU : CLancioOperazioneBase
    {
        protected override string GetErroriVerificaCartelle(string folderName)
        {
            // The check of the chosen folder is delegated to CUtility, and its message is returned
            // to the base class.
            return CUtility.VerificaSeCartellaRaggiungibile(folderName);
        }

        protected override async Task<CRispostaParametriLancio> OttieniParametriAggiuntivi()
        {
            CRispostaParametriLancio rispostaParametriLancioAnno = new CRispostaParametriLancio();

            if (ultimiParametriLancio != null)
            {
                rispostaParametriLancioAnno.Anno = this.ultimiParametriLancio.Anno;
                rispostaParametriLancioAnno.DownloadFile = this.ultimiParametriLancio.DownloadFile;
                rispostaParametriLancioAnno.Cartella = this.ultimiParametriLancio.Cartella;
            }
            else
            {
                rispostaParametriLancioAnno.Anno = 2021;
            }

            UcSceltaAnno userControlSceltaAnno = new UcSceltaAnno(formRef, TipoOperazione, formRef);

            // With saved parameters the dialog reopens on the last year, PDF choice and folder;
            // without them it proposes the previous calendar year, no PDF download and an empty
            // folder. For example, in 2024 the default year is 2023.
            if (ultimiParametriLancio != null)
            {
                rispostaParametriLancioAnno = await userControlSceltaAnno.MostraForm(TipoOperazione
                    , this.ultimiParametriLancio.Anno, null,
                    "Anno di riferimento CU",
                    "Anno", "Scarica anche i pdf dell'intera certificazione.", true,
                    this.ultimiParametriLancio.DownloadFile, true,
                    this.ultimiParametriLancio.Cartella
                    );
            }
            else
            {
                int defaultAnno = DateTime.Now.Year - 1;
                rispostaParametriLancioAnno = await userControlSceltaAnno.MostraForm(TipoOperazione, defaultAnno, null,
                    "Anno di riferimento CU",
                    "Anno", "Scarica anche i pdf dell'intera certificazione.", true,
                    false, true,
                    "");
            }

            return rispostaParametriLancioAnno;
        }

        protected override void SalvataggioUltimiParametriLancio()
        {
            // The base saving runs first; the profile names and the subject tax codes are then
            // added, and the configuration is persisted last so that the saved file includes both
            // lists.
            base.SalvataggioUltimiParametriLancio();

            this.ultimiParametriLancio.listaNomiProfili = this.profiliDaElaborare.Select(x => x.nome).ToList();
            this.ultimiParametriLancio.listaCfSoggetti = this.listaSoggettiFiscaliDaElaborare.Select(x => x.cf_piva).ToList();

            CComuniStatiche.SalvaConfigurazione();
        }


        /// <summary>
        /// Marks every given subject as failed for lack of the ADECUAZ licence and sets the overall
        /// outcome to Errore; with an empty list the outcome is left as it is.
        /// </summary>
        private void AggiungiTuttiSottoEsiti(List<CSoggettoFiscale> pSoggettiFiscali, CEsitoOperazione pEsito)
        {
            //aggiungo anche sottoesiti soggetto
            foreach (CSoggettoFiscale sog in pSoggettiFiscali)
            {
                pEsito.esito = EsitoOperazioneEnum.Errore;
                pEsito.AggiungiEsitoSoggetto(sog.getChiaveUnivoca(), EsitoOperazioneEnum.Errore, TipoErroreEnum.Verificato, string.Format("Non si dispone della licenza necessaria: {0} per il soggetto {1}", AppCaronte.Session.getDescrizioneServizio("ADECUAZ"), sog.getChiaveUnivoca()));
            }
        }

        /// <summary>
        /// Decides which subjects may be processed and returns them excluded in datoAggiuntivo as a
        /// List of CSoggettoFiscale. The outcome is Ok with no exclusions when licence management
        /// is off or the profile is in demo mode, with datoAggiuntivo null in the first case. All
        /// subjects are excluded when there is no licence manager, or when neither service is
        /// active and the profile is not a CAF. Only when ADECUAZ is active without ADECUAZF is
        /// each subject checked one by one; ADECUAZF alone or a CAF profile lets all through.
        /// </summary>
        private CEsitoOperazione ControlloPossibilitàLancioSoggettoFiscale(CConfigurazioneProfiloCaronte pProfilo, List<CSoggettoFiscale> pSoggettiFiscali)
        {
            CEsitoOperazione myEsitoOperazione = new CEsitoOperazione(EsitoOperazioneEnum.Ok, TipoErroreEnum.Nessuno, NomeOperazione);

            if (!AppCaronte.Session.attivaGestioneLicenze)
            {
                return myEsitoOperazione;
            }

            myEsitoOperazione.datoAggiuntivo = new List<CSoggettoFiscale>();
            List<CSoggettoFiscale> listaSoggettiDaEscludere = new List<CSoggettoFiscale>();

            //IN MODALITÀ DEMO NON FACCIO ALCUN CONTROLLO RELATIVO ALLA LICENZA
            if (pProfilo.demo)
            {
                return myEsitoOperazione;
            }



            string msgNonHaLicenza = $"Non si dispone della licenza necessaria: {AppCaronte.Session.getDescrizioneServizio("ADECUAZ")}";
            // A single error outcome is shared by the two branches below that exclude every
            // subject; the per-subject errors are then added to it.
            CEsitoOperazione esitoErroreLicenza = new CEsitoOperazione();
            esitoErroreLicenza.esito = EsitoOperazioneEnum.Errore;
            esitoErroreLicenza.codiceErrore = TipoErroreEnum.Verificato;
            esitoErroreLicenza.descrizione = msgNonHaLicenza;

            if (pProfilo.gestoreLicenza == null)
            {
                myEsitoOperazione = esitoErroreLicenza;
                AggiungiTuttiSottoEsiti(pSoggettiFiscali, myEsitoOperazione);
                listaSoggettiDaEscludere.AddRange(pSoggettiFiscali);
                myEsitoOperazione.datoAggiuntivo = listaSoggettiDaEscludere;
                return myEsitoOperazione;
            }


            bool haServizioCssAdeCuAzN = false;
            bool haServizioCssAdeCuAzS = false;

            // Both codes are lowered before comparing, so the match ignores case; a service
            // missing from the licence leaves its flag false.
            CDatiServizio datiServizioCsAdeCuAzN = pProfilo.gestoreLicenza.datiLicenza.lstServizi.FirstOrDefault(s => s.codiceServizio.ToLower() == "ADECUAZ".ToLower());
            if (datiServizioCsAdeCuAzN != null)
            {
                haServizioCssAdeCuAzN = datiServizioCsAdeCuAzN.VerificaSeAttivo();
            }
            CDatiServizio datiServizioCsAdeCuAzS = pProfilo.gestoreLicenza.datiLicenza.lstServizi.FirstOrDefault(s => s.codiceServizio.ToLower() == "ADECUAZF".ToLower());
            if (datiServizioCsAdeCuAzS != null)
            {
                haServizioCssAdeCuAzS = datiServizioCsAdeCuAzS.VerificaSeAttivo();
            }

            //Se non ha nessuno dei due servizi e non è nemmeno profilo di tipo CAF è inutile fare ulteriori controlli
            if (!(haServizioCssAdeCuAzN | haServizioCssAdeCuAzS | CIstanzaScraping.IsCafDalrinix(pProfilo)))
            {
                myEsitoOperazione = esitoErroreLicenza;
                AggiungiTuttiSottoEsiti(pSoggettiFiscali, myEsitoOperazione);
                listaSoggettiDaEscludere.AddRange(pSoggettiFiscali);
                myEsitoOperazione.datoAggiuntivo = listaSoggettiDaEscludere;
                return myEsitoOperazione;
            }


            if (haServizioCssAdeCuAzN && !haServizioCssAdeCuAzS)
            {
                //Se non ha il servizio più ampio CONTROLLO CHE TUTTI I SOGGETTI SELEZIONATI ABBIANO 
                //SOFTWARE ABILITATO CON ALTERNATIVA OF
                foreach (CSoggettoFiscale soggFisc in pSoggettiFiscali)
                {
                    // The licence manager is queried with the identifier chosen by the subject's
                    // type, while the error is recorded under the subject's unique key. For
                    // example, with three subjects of which one is refused, the outcome is Errore
                    // with one subject error and one excluded subject.
                    string cpTemp = soggFisc.getPivaCFInBaseATipo();

                    CEsitoOperazione esitoControllo = pProfilo.gestoreLicenza.verificaSeSoggettoFiscaleAbilitato(TipoOperazione, cpTemp);

                    if (esitoControllo.esito != EsitoOperazioneEnum.Ok)
                    {
                        myEsitoOperazione.esito = EsitoOperazioneEnum.Errore;
                        myEsitoOperazione.AggiungiEsitoSoggetto(soggFisc.getChiaveUnivoca(), EsitoOperazioneEnum.Errore, TipoErroreEnum.Verificato,
                            string.Format("Non si dispone della licenza necessaria: {0} {1} per il soggetto {2}",
                            "ADECUAZ",
                            "Strumenti ADE - CU Aziende",
                            soggFisc.getChiaveUnivoca()));

                        listaSoggettiDaEscludere.Add(soggFisc);
                    }
                }
            }

            myEsitoOperazione.datoAggiuntivo = listaSoggettiDaEscludere;
            return myEsitoOperazione;
        }


        protected override CEsitoOperazione OperazioneSync(CCredenzialiCorrenti pCredenzialiCorrenti, CConfigurazioneProfiloCaronte pProfilo)
        {

            // Increments the shared count of running operations before the download starts.
            CLancioOperazioneBase.IncrementaNrOperazioneInEsecuzione();

            formRef.InizializzaProgressoElaborazione(this);
            // The download reports progress through this delegate: each call logs the percentage
            // and forwards the element counts to the form's progress display.
            formRef.FinestraBrowser.logWriter.delegatoPercentualeAvanzamento = delegate (int pPercentualeAvanzamento, int pElemento, int pTotaleElementi)
            {
                Logga($"......................Percentuale avanzamento {pPercentualeAvanzamento}", Color.LightSkyBlue);
                formRef.NotificaProgressoElaborazione(pPercentualeAvanzamento, pElemento, pTotaleElementi, "Elaborati {0} di {1}", "");
            };
            // The year passed is one less than the chosen year, the same offset used by
            // OperazioneAsync; for example, a choice of 2024 requests 2023.
            return formRef.FinestraBrowser.OttieniFileCertificazioniSync(pCredenzialiCorrenti.pUserName, pCredenzialiCorrenti.pPassword
                                                                                 , pCredenzialiCorrenti.pCodPin, pCredenzialiCorrenti.pCodiceSegreto
                                                                                 , pCredenzialiCorrenti.listaSoggettiFiscali
                                                                                 , this.parametriLancioAggiuntivi.Anno - 1
                                                                                 , FormatoFile.CSV
                                                                                 , cancellationTokenSource
                                                                                 , pProfilo.codice_licenza, pProfilo.password_licenza
                                                                                 , base.ParametriLancio.AbilitaControlloServiziNeiGestori
                                                                                 , pCredenzialiCorrenti.tipoLogin
                                                                                 , settings.mostra_browser, true, 30
                                                                                 );
        }


        /// <summary>
        /// Inizia richiesta documento unico per aziende verso i soggetti fiscali
        /// </summary>
        protected override async Task<CEsitoOperazione> OperazioneAsync(CCredenzialiCorrenti pCredenzialiCorrenti, CConfigurazioneProfiloCaronte pProfilo)
        {
            CEsitoOperazione result = new CEsitoOperazione();

            formRef.InizializzaProgressoElaborazione(this);



            // When another operation is reported as running, its error outcome is returned as it
            // is and nothing is downloaded.
            CEsitoOperazione checkOperazioneInCorso = CheckOperazioneInCorso();
            if (checkOperazioneInCorso.esito == EsitoOperazioneEnum.Errore)
            {
                return checkOperazioneInCorso;
            }

            if (this.ParametriLancio.MostraBrowser)
            {
                this.formRef.FinestraBrowser.Show();
            }



            // This relies on IstanziaParametriDefault having set ParametriLancio to this type; its
            // format, service check and browser settings are passed to the download below.
            CParametriLancioOperazioneCertificazioniAU parCertCU = this.ParametriLancio as CParametriLancioOperazioneCertificazioniAU;


            CGestoreFileCertificazioniAU gestoreFileAU = new CGestoreFileCertificazioniAU(formRef.FinestraBrowser);

            //Elimino da soggetti fiscali da elaborare quelli non abilitati alla funzione
            CEsitoOperazione esitoGestioneLicenza = ControlloPossibilitàLancioSoggettoFiscale(pProfilo, pCredenzialiCorrenti.listaSoggettiFiscali);
            if (esitoGestioneLicenza.esito != EsitoOperazioneEnum.Ok)
            {
                // Per-subject licence errors are copied into the result; after the download below
                // they are copied into its outcome as well.
                foreach (CEsitoSoggetto es in esitoGestioneLicenza.listaEsitiSoggetti)
                {
                    // This copy matters when the licence check excludes every subject: the method
                    // then returns at the empty-list check below, and these are the errors the
                    // user sees.
                    result.AggiungiEsitoSoggetto(es);
                }

                if (esitoGestioneLicenza.datoAggiuntivo != null)
                {
                    List<CSoggettoFiscale> listaSoggettiDaEliminare = esitoGestioneLicenza.datoAggiuntivo as List<CSoggettoFiscale>;
                    // The exclusion list holds the same objects taken from this list, so Contains
                    // matches them. The credentials' list is changed in place, so the removed
                    // subjects are missing from it afterwards.
                    pCredenzialiCorrenti.listaSoggettiFiscali.RemoveAll(x => listaSoggettiDaEliminare.Contains(x));
                }
            }

            // Reached with an empty list either when nothing was selected or when the licence
            // check excluded every subject.
            if (pCredenzialiCorrenti.listaSoggettiFiscali.Count == 0)
            {
                result.esito = EsitoOperazioneEnum.Errore;
                result.descrizione = ($"Impossibile eseguire l'operazione {NomeOperazione}");

                return result;
            }


            // Replaces result with the download's own outcome; the year is again one less than the
            // chosen one, and the PDF choice and the profile's folder come from the launch dialog.
            result = await gestoreFileAU.OttieniFile(pCredenzialiCorrenti.pUserName, pCredenzialiCorrenti.pPassword
                , pCredenzialiCorrenti.pCodPin, pCredenzialiCorrenti.pCodiceSegreto
                , this.parametriLancioAggiuntivi.Anno - 1, pCredenzialiCorrenti.listaSoggettiFiscali
                , parCertCU.pFormatoRisultato
                , cancellationTokenSource.Token
                , pProfilo.codice_licenza, pProfilo.password_licenza
                , parCertCU.AbilitaControlloServiziNeiGestori
                , parCertCU.MostraBrowser
                , parametriLancioAggiuntivi.DownloadFile
                , OttieniPercorsoCartella(pProfilo), progress).ConfigureAwait(false);

            // The excluded subjects keep their licence errors; the overall outcome stays the
            // download's, so the file of the downloaded subjects is still written.
            foreach (CEsitoSoggetto es in esitoGestioneLicenza.listaEsitiSoggetti)
            {
                result.AggiungiEsitoSoggetto(es.identificativoSoggetto, es.esito, es.codiceErrore, es.descrizione, false, es.percorsoFile);
            }

            return result;
        }
        protected override async void InterpretaRisultatoGenerale(CEsitoOperazione contenutoRisposta, CConfigurazioneProfiloCaronte profilo)
        {
            base.InterpretaRisultatoGenerale(contenutoRisposta, profilo);

            // Values at or below Ok count as success here; only then, and only when rows were
            // returned, is a file written.
            if (contenutoRisposta.esito <= EsitoOperazioneEnum.Ok && contenutoRisposta.datoAggiuntivo != null)
            {

                if (contenutoRisposta.datoAggiuntivo is List<CCertificazioneAU_RigaExcel>)
                {
                    string pathDestinazione = OttieniPercorsoCartella(profilo);

                    // The profile's folder is created when missing, so writing the file cannot
                    // fail for lack of the directory.
                    if (!System.IO.Directory.Exists(pathDestinazione))
                    {
                        System.IO.Directory.CreateDirectory(pathDestinazione);
                    }

                    string fileNameExcel = "certificazioniAU.csv";
                    pathDestinazione = System.IO.Path.Combine(pathDestinazione, fileNameExcel);


                    List<CCertificazioneAU_RigaExcel> dtListaCertificazioniAU = contenutoRisposta.datoAggiuntivo as List<CCertificazioneAU_RigaExcel>;
                    string myContenutoTestoCsv = CCertificazioneAU_RigaExcel.GeneraFileCsv(dtListaCertificazioniAU);

                    // The file is written under the name returned by getNextFileName, and that
                    // name is the one shown to the user and logged below.
                    pathDestinazione = CUtility.getNextFileName(pathDestinazione);

                    System.IO.File.WriteAllText(pathDestinazione, myContenutoTestoCsv);

                    //62582 Aggiungo funz che sfrutta NewtonSoft per smanettare JSON
                    if (CIstanzaScraping.IsDebugging)
                    {
                        string serializedData = Newtonsoft.Json.JsonConvert.SerializeObject(dtListaCertificazioniAU);
                        // The JSON copy takes the CSV's final name with the extension changed, so
                        // both files pair up in the same folder.
                        System.IO.File.WriteAllText(System.IO.Path.ChangeExtension(pathDestinazione, ".json"), serializedData);
                    }


                    // Records that this run produced a file.
                    almenoUnFile = true;

                    #region APERTURA CARTELLA CON FILES SCARICATI

                    bool dlgRes = CUtility.CaronteMessageBox("L'operazione " + NomeOperazione + " si è conclusa con la generazione di un file: " +
                      System.Environment.NewLine + "   " + System.IO.Path.GetFileName(pathDestinazione) +
                      System.Environment.NewLine + System.Environment.NewLine + "Vuoi aprire la cartella con il file?",
                      NomeOperazione, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);

                    if (dlgRes)
                    {
                        // The folder itself, not the file, is opened when the user answers yes.
                        System.Diagnostics.Process.Start(OttieniPercorsoCartella(profilo));
                    }
                    #endregion

                    Logga("File certificazioni AU generato in " + System.IO.Path.GetFileName(pathDestinazione), Color.Green);
                }

                // The subjects excluded by the licence check are shown with their errors.
                if (contenutoRisposta.listaEsitiSoggetti.Any(es => es.esito > EsitoOperazioneEnum.Ok))
                {
                    await new UcListaEsiti(formRef, TipoOperazione, formRef).MostraEsiti(contenutoRisposta);
                }
            }
            else
            {
                // On failure, or on success with no returned data, no file is written and the full
                // outcome list is shown.
                Logga("Errore nella generazione file certificazioni", Color.Red);

                UcListaEsiti userControl = new UcListaEsiti(formRef, TipoOperazione, formRef);
                await userControl.MostraEsiti(contenutoRisposta);
            }
        }


        protected override void IstanziaParametriDefault()
        {
            base.IstanziaParametriDefault();

            // The format set here is the one OperazioneAsync passes to the download.
            CParametriLancioOperazioneCertificazioniAU parCertCU = new CParametriLancioOperazioneCertificazioniAU();
            parCertCU.ProduceFiles = true;
            parCertCU.AbilitaProfiliMultipli = false; //sempre impostato false per qusta operaz
            parCertCU.UtilizzaUltimiParametriLancio = true; //su finestra scelta anno compare pulsante per scegliere se proseguire con anno epcedente
            parCertCU.pFormatoRisultato = FormatoFile.CSV; //al momento solo csv è gestito correttamente
            parCertCU.ModalitaLancioOperazione = CModalitaLancioOperazioneEnum.Asincrona;
            parCertCU.MostraBrowser = settings.mostra_browser;

            this.ParametriLancio = parCertCU;


        }


        public override CEsitoOperazione VerificaPreLancio(CConfigurazioneProfiloCaronte pProfilo)
        {
            // Base checks run first; any failure there is returned before the demo rule is
            // applied.
            CEsitoOperazione myOpBase = base.VerificaPreLancio(pProfilo);

            if (myOpBase.esito != EsitoOperazioneEnum.Ok)
            {
                return myOpBase;
            }


            if (pProfilo.demo)
            {
                var tmpData = pProfilo.data_inserimento;
                tmpData = tmpData.Date;

                // Both sides subtract one, so this requires the registration year to equal the
                // chosen year. For example, a user registered in 2023 may choose only 2023, which
                // downloads the 2022 data.
                if (tmpData.Year - 1 != parametriLancioAggiuntivi.Anno - 1)
                {
                    CUtility.CaronteMessageBox($"L'operazione non può essere eseguita in modalità demo.\n\r\n\rL'operazione in modalità demo consente di scaricare soltanto i dati dell'anno precedente la data di registrazione dell'utente.\n\rData registrazione utente:{pProfilo.data_inserimento.ToString("dd/MM/yyyy") + "\n\r"}",
                    "Attenzione",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                    // The message box has been shown already; the error outcome stops the launch.
                    myOpBase.esito = EsitoOperazioneEnum.Errore;
                    return myOpBase;
                }
            }


            return myOpBase;
        }


    }

    public class CParametriLancioOperazioneCertificazioniAU : CParametriLancioOperazioneBase
    {
        public string pCartellaDownloadPdfCU { get; set; }

        /// <summary>
        /// Read by OperazioneAsync as the format of the downloaded result; the defaults set it to
        /// CSV.
        /// </summary>
        public FormatoFile pFormatoRisultato { get; set; }
    }



}
