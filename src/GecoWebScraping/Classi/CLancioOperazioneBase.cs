/*
 * Runs one user-launched operation from start to finish and is the base class for every concrete
 * operation. A static factory maps an enum value to a subclass and injects the name, type, launch
 * parameters, configuration and main-form reference. Esegui then resets the form, loads the
 * last-used parameters, asks for profiles, raises an awaitable event that can cancel the run, asks
 * for tax subjects and extra parameters, and saves those choices as last-used. For each chosen
 * profile it builds credentials, checks the profile and the output folder, and calls the sync or
 * async hook that subclasses override. The steps pass state through protected fields filled in
 * that order, so an override can only rely on fields that earlier steps have set. A static counter
 * limits how many jobs may run at once, and OnChiusura runs in a finally block on every exit from
 * Esegui.
 */
using GecoWebScraping;
using GecoWebScraping.Classi;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using TestScrapingLauncher;
using TestScrapingLauncher.Classi;

namespace GecoWebScraping.Classi
{
    /// <summary>
    /// Has a protected constructor, so instances come only from subclasses, usually through
    /// IstanziaOperazione, which also sets the state that Esegui needs.
    /// </summary>
    public class CLancioOperazioneBase
    {
        /// <summary>
        /// Set by the factory. It is the key into settings.dictUltimiParametriLancio and the value
        /// passed to the license checks and the selection forms.
        /// </summary>
        public OperazioniDisponibiliEnum TipoOperazione { get; set; }

        protected CParametriLancioOperazioneBase ParametriLancio { get; set; }

        /// <summary>
        /// Because it uses "as", this returns null instead of throwing when the stored parameters
        /// are not a T or are unset.
        /// </summary>
        protected T GetParametriLancio<T>() where T : CParametriLancioOperazioneBase
        {
            return ParametriLancio as T;
        }

        /// <summary>
        /// May be called before Esegui. If ParametriLancio is still null when Esegui starts,
        /// IstanziaParametriDefault is called to fill it.
        /// </summary>
        public void SetParametriLancio<T>(T parametri) where T : CParametriLancioOperazioneBase
        {
            ParametriLancio = parametri;
        }

        protected CConfigurazione settings { get; set; }


        protected TestScrapingLauncher.Classi.Interfacce.IFrmPrincipale formRef { get; set; }
        /// <summary>
        /// Taken from the subject-selection form's Verifica flag, and only when that form is shown.
        /// It changes the spinner label in MostraNascondiSpinner.
        /// </summary>
        protected bool soloVerifica { get; set; }

        /// <summary>
        /// Esegui replaces this with a new source for each profile, so a token taken earlier
        /// belongs to the previous profile.
        /// </summary>
        public System.Threading.CancellationTokenSource cancellationTokenSource { get; set; }

        /// <summary>
        /// Reassigned by ElaboraCredenziali for each profile before the job hooks receive it.
        /// </summary>
        protected CCredenzialiCorrenti credenzialiCorrenti { get; set; }

        /// <summary>
        /// Rebuilt for each profile by IstanziaOggettoProgress just before the job runs.
        /// </summary>
        protected System.Progress<CProgressoElaborazione> progress { get; set; }

        protected object DatiAggiuntivi { get; set; }

        public string NomeOperazione { get; set; } = "Operazione non definita";

        /// <summary>
        /// Null until CaricaUltimiParametriLancio finds a saved entry or
        /// SalvataggioUltimiParametriLancio creates one. While non-null it drives the preselection
        /// in the profile and subject forms.
        /// </summary>
        protected CUltimiParametriLancio ultimiParametriLancio;

        /// <summary>
        /// Reset to false at the start of every Esegui call.
        /// </summary>
        protected bool almenoUnFile;

        /// <summary>
        /// Evento che viene lanciato alla chiusura dell'operazione
        /// </summary>
        public event EventHandler<EventArgs> Chiusura;

        /// <summary>
        /// Handlers return a Task so that OnBeforeChoosingSubjects can await them before the
        /// subject choice.
        /// </summary>
        public delegate Task BeforeChoosingSubjectsEventHandler(object sender, BeforeChoosingSubjectsEventArgs e);

        public event BeforeChoosingSubjectsEventHandler BeforeChoosingSubjects;
        /// <summary>
        /// Creates fresh args for each run and awaits the subscribed handlers. A handler cancels
        /// the run by setting Cancel on the shared args, after which Esegui returns before the
        /// subject choice.
        /// </summary>
        protected virtual async Task<BeforeChoosingSubjectsEventArgs> OnBeforeChoosingSubjects()
        {
            BeforeChoosingSubjectsEventArgs args = new BeforeChoosingSubjectsEventArgs();
            if (BeforeChoosingSubjects != null)
            {
                await BeforeChoosingSubjects(this, args);
            }

            return args;
        }


        /// <summary>
        /// Istanzia l'operazione in base al tipo di operazione passato come argomento
        /// </summary>
        public static CLancioOperazioneBase IstanziaOperazione(
                                        string pNomeOperazione,
                                        OperazioniDisponibiliEnum pTipoOperazione,
                                        CParametriLancioOperazioneBase parametriLancio,
                                        CConfigurazione pSettings,
                                        TestScrapingLauncher.Classi.Interfacce.IFrmPrincipale pFormRef)
        {
            CLancioOperazioneBase operazione = null;
            // Each listed enum value creates its own subclass. segnalaErrore, pec and any value
            // not listed leave operazione null, and nonDefinito throws instead.
            switch (pTipoOperazione)
            {
                case OperazioniDisponibiliEnum.nonDefinito:
                    // ArgumentNullException is raised here for an enum value, not a null
                    // reference, so callers that catch only ArgumentException still see it as a
                    // subclass.
                    throw new ArgumentNullException(nameof(pTipoOperazione), "Non è stato specificato il tipo di operazione da eseguire!");
                case OperazioniDisponibiliEnum.downloadFattureElettroniche:
                    operazione = new CLFatture();
                    break;
                case OperazioniDisponibiliEnum.attivazioneSoggettiFiscali:
                    operazione = new CLAssociazione();
                    break;
                case OperazioniDisponibiliEnum.downloadTributiF24:
                    operazione = new CLDatiF24();
                    break;
                case OperazioniDisponibiliEnum.attivazioneDeleghe:
                    operazione = new CLAttivaDeleghe();
                    break;
                case OperazioniDisponibiliEnum.certificazioniAU:
                    operazione = new CLCertificazioniCU();
                    break;
                case OperazioniDisponibiliEnum.verificaDurc:
                    operazione = new CLVerificaDurc();
                    break;
                case OperazioniDisponibiliEnum.h24:
                    operazione = new CLH24();
                    break;
                case OperazioniDisponibiliEnum.duvri:
                    operazione = new CLDuvri();
                    break;
                case OperazioniDisponibiliEnum.privacy:
                    operazione = new CLPrivacy();
                    break;
                case OperazioniDisponibiliEnum.vmeet:
                    operazione = new CLVMeet();
                    break;
                case OperazioniDisponibiliEnum.rilevatorePresenze:
                    operazione = new CLQRTIME();
                    break;
                case OperazioniDisponibiliEnum.invioTelematicoCU:
                    operazione = new CLInvioCU();
                    break;
                case OperazioniDisponibiliEnum.invioTelematico770:
                    operazione = new CLInvio770();
                    break;
                case OperazioniDisponibiliEnum.invioFileLavoriStraordinari:
                    operazione = new CLInvioFileLavoriStraordinari();
                    break;
                case OperazioniDisponibiliEnum.cedFiscale:
                    operazione = new CLCedFiscale();
                    break;
                case OperazioniDisponibiliEnum.invioModelloA56:
                    operazione = new CLInvioModelloAA56();
                    break;
                case OperazioniDisponibiliEnum.postalizzazione:
                    operazione = new TestScrapingLauncher.Classi.Operazioni.CLPostalizzazione();
                    break;
                case OperazioniDisponibiliEnum.verificaCatasto:
                    operazione = new CLMRDOC();
                    break;
                case OperazioniDisponibiliEnum.ced:
                    operazione = new CLCed();
                    break;
                case OperazioniDisponibiliEnum.verificheCatastoGeco:
                    operazione = new CLVerificheCatasto();
                    break;
                case OperazioniDisponibiliEnum.importaDatiDaCLPC:
                    operazione = new TestScrapingLauncher.Classi.Operazioni.CLImportDatiGeco();
                    break;
                case OperazioniDisponibiliEnum.durcDaInail:
                    operazione = new CLDurcDaInail();
                    break;
                case OperazioniDisponibiliEnum.associaSDIVerifica:
                    operazione = new TestScrapingLauncher.Classi.Operazioni.CLAssociaSDIVerifica();
                    break;
                case OperazioniDisponibiliEnum.associaSDIAssocia:
                    operazione = new TestScrapingLauncher.Classi.Operazioni.CLAssociaSDIAssocia();
                    break;
                case OperazioniDisponibiliEnum.file770toCsv:
                    operazione = new CL770toCsv();
                    break;
                case OperazioniDisponibiliEnum.cambiaPassword:
                    operazione = new TestScrapingLauncher.Classi.Operazioni.CLCambioPassword();
                    break;
                case OperazioniDisponibiliEnum.segnalaErrore:
                    break;
                case OperazioniDisponibiliEnum.pec:
                    break;
            }

            // With no implementation for the requested type, the user gets a warning and a fixed
            // web page is opened through ApriUrlVideoDemo. The first configured profile is passed,
            // which is null when there are none.
            if (operazione == null)
            {
                CUtility.CaronteMessageBox(pNomeOperazione + " non ancora implementata!",
                                      "Attenzione",
                                      MessageBoxButtons.OK,
                                      MessageBoxIcon.Exclamation,
                                      -1);
                TestScrapingLauncher.Classi.CComuniStatiche.ApriUrlVideoDemo("https://www.vendor-blog.example/blog/",
                                                                 pFormRef,
                                                                 pFormRef,
                                                                 OperazioniDisponibiliEnum.nonDefinito,
                                                                 TestScrapingLauncher.Classi.AppCaronte.Session
                                                                 .settings.lstProfili.FirstOrDefault());
            }

            // Only a created instance receives the injected state. The caller receives null in the
            // unimplemented case and must check for it.
            if (operazione != null)
            {
                operazione.NomeOperazione = pNomeOperazione;
                operazione.TipoOperazione = pTipoOperazione;
                operazione.ParametriLancio = parametriLancio;
                operazione.settings = pSettings;
                operazione.formRef = pFormRef;
            }
            return operazione;
        }

        protected CLancioOperazioneBase()
        {
        }

        /// <summary>
        /// Created at the start of each Esegui call with the operation name as description. The
        /// selection steps, the credential step and the per-profile loop write errors into it, and
        /// it is what Esegui returns.
        /// </summary>
        protected CEsitoOperazione esitoGenerale { get; set; }

        /// <summary>
        /// The single-profile branch of SceltaProfili appends to this list, while the form branch
        /// replaces it.
        /// </summary>
        protected List<CConfigurazioneProfiloCaronte> profiliDaElaborare = new List<CConfigurazioneProfiloCaronte>();
        /// <summary>
        /// Stays empty when subject selection is off, which makes ElaboraCredenziali find no
        /// subjects for any profile.
        /// </summary>
        protected List<CSoggettoFiscale> listaSoggettiFiscaliDaElaborare = new List<CSoggettoFiscale>();
        /// <summary>
        /// Replaced in Esegui by the result of OttieniParametriAggiuntivi, and read afterwards for
        /// the folder and the last-used snapshot.
        /// </summary>
        protected CRispostaParametriLancio parametriLancioAggiuntivi = new CRispostaParametriLancio();

        //La prima cosa da fare è controllare i parametri di lancio dell'operazione.
        //In base ai parametri di lancio, fa vedere:
        // la lista dei profili da cui effettuare la operazione
        // la lista dei file da importare (opzionale)
        // eventuali altri parametri richiesti (es date dal, anni ecc.)

        /// <summary>
        /// Verifica preliminare del profilo prima del lancio (per i profili demo controlla la data di inserimento)
        /// </summary>
        public virtual CEsitoOperazione VerificaPreLancio(CConfigurazioneProfiloCaronte pProfilo)
        {
            // Starts as a success, and only demo profiles get the extra date check.
            CEsitoOperazione esito = new CEsitoOperazione(EsitoOperazioneEnum.Successo, TipoErroreEnum.NonDefinito, "");
            if (pProfilo.demo == true)
            {
                esito = VerificaDataInserimentoClienteDemo(pProfilo);
            }
            return esito;
        }

        /// <summary>
        /// Carica in apposite variabili
        /// Istanziate nella classe:
        ///          Ultimi parametri di lancio effettuati con questa operazione.
        ///          Ultimi soggetti fiscali elaborati con questa operazione
        /// </summary>
        protected virtual void CaricaUltimiParametriLancio()
        {
            // Loads only when the launch parameters opt in and a saved entry exists for this
            // operation type. Otherwise the field keeps its current value, which is null on a
            // fresh instance.
            if (ParametriLancio.UtilizzaUltimiParametriLancio && settings.dictUltimiParametriLancio.ContainsKey(TipoOperazione))
            {
                ultimiParametriLancio = settings.dictUltimiParametriLancio[TipoOperazione];
            }
        }

        /// <summary>
        /// Deve restituire la lista dei profili che verranno elaborati associati all'operazione corrente
        /// </summary>
        protected virtual List<CConfigurazioneProfiloCaronte> GetListaProfili()
        {
            // By default every configured profile is offered, and subclasses may narrow this list.
            return settings.lstProfili;
        }

        /// <summary>
        /// Apre il pannello per la scelta dei profili sui quali operare
        /// e restituisce se la scelta è andata a buon fine
        /// </summary>
        protected virtual async Task<bool> SceltaProfili()
        {
            // With exactly one profile, no form is shown and that profile is checked and used
            // directly. Zero profiles fall into the form branch, where an empty selection fails
            // the step.
            if (GetListaProfili().Count == 1)
            {
                CConfigurazioneProfiloCaronte profilo = GetListaProfili()[0];
                // Demo profiles skip the license check, which is applied only to non-demo ones.
                if (!profilo.demo && !profilo.gestoreLicenza.OperazioneConsentita(TipoOperazione, profilo))
                {
                    List<string> serviziNecessari = CGestoreLicenze.getServiziNecessariPerOperazione(TipoOperazione, profilo);
                    // Example: required services "A" and "B" become "A,\n\r B" inside the message.
                    string servizi = string.Join(",\n\r ", serviziNecessari.ToArray());
                    CEsitoOperazione esito = new CEsitoOperazione();
                    esito.esito = EsitoOperazioneEnum.Errore;
                    esito.codiceErrore = TipoErroreEnum.LicenzaInsufficiente;
                    esito.titolo = "Servizi non attivati";
                    // For this brand value the user is offered a Yes/No choice to order the
                    // missing services. Every other brand only gets an informational message.
                    if (AppCaronte.Session.Brand == EnumBrandSoftware.TMaxLab)
                    {
                        esito.descrizione = "Impossibile procedere in quanto il profilo utente non ha la licenza per l'utilizzo di questa funzione." +
                                            "\n\r" +
                                            "\n\rE' necessario acquistare la licenza d'uso dei seguenti servizi:" +
                                            "\n\r" +
                                            "\n\r " +
                                            servizi +
                                            " " +
                                            "\n\r" +
                                            "\n\rVuoi richiedere l'attivazione di questi servizi?";
                        // Activation is requested only when the message box returns true.
                        if (CUtility.CaronteMessageBox(esito.descrizione, esito.titolo, MessageBoxButtons.YesNo, MessageBoxIcon.Warning, -1))
                        {
                            await CComuniStatiche.RichiediAttivazioneServiziTramiteOrdine(formRef, this, profilo, TipoOperazione, true, null);
                        }
                    }
                    else
                    {
                        esito.descrizione = "Impossibile procedere in quanto il profilo utente non ha la licenza per l'utilizzo di questa funzione." +
                                            "\n\r" +
                                            "\n\rE' necessario acquistare la licenza d'uso dei seguenti servizi:" +
                                            "\n\r" +
                                            "\n\r " +
                                            servizi +
                                            " " +
                                            "\n\r" +
                                            "\n\rPer informazioni rivolgiti al tuo affiliato.";
                        CUtility.CaronteMessageBox(esito.descrizione, esito.titolo, MessageBoxButtons.OK, MessageBoxIcon.Warning, -1);
                    }
                    // The error built here is shown only in the message box and is not copied into
                    // esitoGenerale, so the caller gets the run's starting result.
                    return false;
                }
                profiliDaElaborare.Add(profilo);
            }
            else
            {
                // The form is built with the full profile list. Preselection uses the names saved
                // from the last launch when they are available.
                UcSceltaProfili frmSceltaProfili = new UcSceltaProfili(GetListaProfili(), formRef, TipoOperazione, formRef);
                if (ultimiParametriLancio != null)
                {
                    frmSceltaProfili.listaNomiProfiliDaPreSelezionare = ultimiParametriLancio.listaNomiProfili;
                }
                // Single selection is forced unless the launch parameters allow several profiles.
                frmSceltaProfili.SceltaUnicoElemento = !ParametriLancio.AbilitaProfiliMultipli;
                frmSceltaProfili.SoloCaf = ParametriLancio.SoloProfiliCaf;
                profiliDaElaborare = await frmSceltaProfili.MostraForm(TipoOperazione, "", "");
                // The cancel flag is copied before the empty check, so a caller can tell a user
                // cancel apart from a confirmed empty choice, both of which return false.
                OperazioneAnnullataDaUtente = frmSceltaProfili.SceltaAnnullataDaUtente;
                if (profiliDaElaborare.Count == 0)
                {
                    esitoGenerale.esito = EsitoOperazioneEnum.Errore;
                    esitoGenerale.codiceErrore = TipoErroreEnum.NonDefinito;
                    esitoGenerale.descrizione = "Impossibile procedere in quanto non sono stati selezionati profili utenti";
                    return false;
                }
            }
            // Remembers the first chosen profile on the form. Both branches guarantee at least one
            // element here.
            formRef.UltimoNomeProfiloScelto = profiliDaElaborare[0].nome;
            return true;
        }
        /// <summary>
        /// Shows the subject form only when the launch parameters enable it. Otherwise the step
        /// succeeds and leaves the subject list and soloVerifica untouched.
        /// </summary>
        protected virtual async Task<bool> SceltaSoggettiFiscali()
        {
            if (ParametriLancio.AbilitaSceltaCondomini)
            {
                UcListaSoggettiFiscali frmSceltaCondomini = new UcListaSoggettiFiscali(formRef, TipoOperazione, formRef);
                frmSceltaCondomini.listaProfili = profiliDaElaborare;
                frmSceltaCondomini.AttivaSelezione = true;
                frmSceltaCondomini.AbilitaVerifica = ParametriLancio.AbilitaOperazioneVerifica;
                frmSceltaCondomini.DisabilitaCondominiSenzaLicenza = ParametriLancio.DisabilitaCondominiSenzaLicenza;
                frmSceltaCondomini.AbilitaIncollaDaExcel = ParametriLancio.AbilitaIncollaDaExcel;
                frmSceltaCondomini.SceltaUnicoElemento = !ParametriLancio.AbilitaCondominiMultipli;
                if (ultimiParametriLancio != null)
                {
                    frmSceltaCondomini.listaCFSoggettiDaPreSelezionare = ultimiParametriLancio.listaCfSoggetti;
                }
                // The license checks in the form are turned off when license management is
                // disabled for the session or debug mode is on.
                frmSceltaCondomini.DisattivaControlloServizi = !AppCaronte.Session.attivaGestioneLicenze || CIstanzaScraping.modalitaDebug;
                listaSoggettiFiscaliDaElaborare = await frmSceltaCondomini.MostraForm();
                if (listaSoggettiFiscaliDaElaborare.Count == 0)
                {
                    esitoGenerale.esito = EsitoOperazioneEnum.Errore;
                    esitoGenerale.codiceErrore = TipoErroreEnum.NonDefinito;
                    esitoGenerale.descrizione = "Impossibile procedere in quanto non sono stati selezionati i soggetti fiscali su cui operare";
                    return false;
                }
                // soloVerifica is read only after a non-empty selection, so an aborted choice
                // leaves it unchanged.
                soloVerifica = frmSceltaCondomini.Verifica;
            }
            return true;
        }
        /// <summary>
        /// Builds the credentials for one profile. It returns early when AdE credentials are not
        /// required, and otherwise checks the login fields, sets the login mode and keeps only the
        /// subjects that belong to this profile.
        /// </summary>
        protected virtual async Task<CCredenzialiCorrenti> ElaboraCredenziali(CConfigurazioneProfiloCaronte profilo)
        {
            CCredenzialiCorrenti credenziali = new CCredenzialiCorrenti(profilo);
            // Operations that do not need AdE credentials get the object exactly as the
            // constructor built it, with no subject filtering.
            if (!ParametriLancio.RichiedeCredenzialiAde)
            {
                return credenziali;
            }
            // The required-fields check applies only to a direct login, meaning neither SPID nor
            // CAF access.
            if (!profilo.usa_SPID && !profilo.accedi_tramite_caf)
            {
                string campiMancanti = "Per questa operazione è necessario\nche nel profilo utente selezionato\n\n(" + profilo.nome + ")\n\n" +
                            "siano state indicate le credenziali per accedere\nal proprio account dell'Agenzia delle Entrate." +
                            "\n\nIn particolare: codice fiscale o nome utente, password e codice pin" +
                            "\n\nImpossibile procedere.";
                // Without SPID or CAF access, the login needs user name, password and PIN. Any one
                // empty or null counts as missing.
                bool manca = string.IsNullOrEmpty(profilo.utente) || string.IsNullOrEmpty(profilo.password) || string.IsNullOrEmpty(profilo.pin);
                if (ParametriLancio.RichiediCodiceFiscale)
                {
                    // With the tax code required, an empty tax code also counts as missing.
                    manca = manca || string.IsNullOrEmpty(profilo.codice_fiscale);
                    // ", codice fiscale" joins the list of fields, before the closing sentence.
                    campiMancanti = campiMancanti.Replace("\n\nImpossibile procedere.", ", codice fiscale\n\nImpossibile procedere.");
                }

                if (manca == true)
                {
                    Logga(campiMancanti.Replace("\n", " "), Color.Red);
                    CUtility.CaronteMessageBox(campiMancanti, "Non presenti credenziali AdE", MessageBoxButtons.OK, MessageBoxIcon.Warning, -1);
                    // Marks the credentials as invalid and returns them before the subject
                    // filtering, so listaCFPivaSoggettiFiscali is not built.
                    credenziali.Valide = false;
                    return credenziali;
                }
            }

            // CAF access blanks the profile's own user, password and PIN. The secret code is taken
            // from a stored constant decoded from Base64.
            if (profilo.accedi_tramite_caf)
            {
                credenziali.pUserName = "";
                credenziali.pPassword = "";
                credenziali.pCodPin = "";
                credenziali.pCodiceSegreto = CUtility.Base64Decode(CDefaultUserData.COD_SEG);
            }

            // SPID is used only without CAF access, so CAF wins when both flags are set.
            if (profilo.usa_SPID && !profilo.accedi_tramite_caf)
            {
                credenziali.tipoLogin = TipoLoginEnum.ConSpid;
            }

            // A new list is built each call, so codes from a previous profile never carry over.
            credenziali.listaCFPivaSoggettiFiscali = new List<string>();

            foreach (CSoggettoFiscale sf in listaSoggettiFiscaliDaElaborare)
            {
                // Subjects are matched to the profile by name. Example: subject X under profile P1
                // and subject Y under P2 means that only X's code is kept while P1 is processed.
                if (sf.nomeProfilo == profilo.nome)
                {
                    string cf = sf.getPivaCFInBaseATipo();
                    // A subject with neither a tax code nor a VAT number gets a per-subject error
                    // and is left out of both lists.
                    if (string.IsNullOrEmpty(cf))
                    {
                        credenziali.Esito.AggiungiEsitoSoggetto(sf.nome,
                                                                EsitoOperazioneEnum.Errore,
                                                                TipoErroreEnum.NonDefinito,
                                                                "Non sono stati specificati nè Codice Fiscale nè Partita Iva per il soggetto fiscale: " + sf.nome,
                                                                false,
                                                                "");
                    }
                    else
                    {
                        credenziali.listaCFPivaSoggettiFiscali.Add(cf);
                        credenziali.listaSoggettiFiscali.Add(sf);
                    }
                }
            }

            // Any per-subject errors are shown to the user, and processing continues with the
            // remaining subjects.
            if (credenziali.Esito.listaEsitiSoggetti.Count > 0)
            {
                UcListaEsiti frmES = new UcListaEsiti(formRef, TipoOperazione, formRef);
                await frmES.MostraEsiti(credenziali.Esito);
            }

            // No usable subject for this profile makes the credentials fail. The failure is also
            // recorded in esitoGenerale under the profile name, and Esegui then skips this
            // profile.
            if (credenziali.listaCFPivaSoggettiFiscali.Count == 0)
            {
                credenziali.Esito.esito = EsitoOperazioneEnum.Errore;
                credenziali.Esito.codiceErrore = TipoErroreEnum.NonDefinito;
                credenziali.Esito.descrizione = "Non sono stati selezionati soggetti fiscali per i quali estrarre i dati per il profilo: " + profilo.nome;
                Logga(credenziali.Esito.descrizione, Color.Red);
                esitoGenerale.AggiungiEsitoSoggetto(profilo.nome,
                                                    credenziali.Esito.esito,
                                                    credenziali.Esito.codiceErrore,
                                                    credenziali.Esito.descrizione,
                                                    true,
                                                    "");

                return credenziali;
            }

            return credenziali;
        }

        protected virtual void IstanziaOggettoProgress()
        {
            // System.Progress captures the synchronization context current at construction. Esegui
            // builds it on the calling thread, so reports reach the form on that context.
            progress = new System.Progress<CProgressoElaborazione>(x =>
            {
                formRef.NotificaProgressoElaborazione(x.PercentualeAvanzamento, x.NumeroElemento, x.TotaleElementi, x.MessaggioDaFormattare, x.MessaggioPersonalizzato);
            });
        }
        protected void MostraNascondiSpinner(bool pMostra)
        {
            string nomeOperazione = this.NomeOperazione;
            // Example: operation "Download" in verify-only mode is shown as "Verifica (Download)".
            if (this.soloVerifica)
                nomeOperazione = $"Verifica ({this.NomeOperazione})";
            formRef.MostraNascondiSpinner(pMostra, nomeOperazione);
        }


        /// <summary>
        /// Restores the form after a run by hiding the spinner, disabling the stop command and
        /// resetting progress, and then raises Chiusura.
        /// </summary>
        protected virtual void OnChiusura()
        {
            MostraNascondiSpinner(false);
            formRef.AbilitaDisabilitaComandoInterrompi(false);
            formRef.ResettaProgressoElaborazione();
            // BeginInvoke starts the handlers asynchronously, so Esegui returns without waiting
            // for Chiusura subscribers.
            if (Chiusura != null) Chiusura.BeginInvoke(this, EventArgs.Empty, null, null);

        }



        /// <summary>
        /// Foto degli ultimi parametri di lancio usati
        /// </summary>
        protected virtual void SalvataggioUltimiParametriLancio()
        {
            // A new snapshot is added when the dictionary has none for this type. Otherwise the
            // existing entry object is reused, so the copy below updates the settings in place.
            ultimiParametriLancio = new CUltimiParametriLancio();
            if (!settings.dictUltimiParametriLancio.ContainsKey(TipoOperazione))
            {
                settings.dictUltimiParametriLancio.Add(TipoOperazione, ultimiParametriLancio);
            }
            else
            {
                ultimiParametriLancio = settings.dictUltimiParametriLancio[TipoOperazione];
            }

            CopiaParametriAggiuntiviInUltimi();
        }

        /// <summary>
        /// Copies the extra parameters chosen for this run into the last-used snapshot, which the
        /// next launch reads back through CaricaUltimiParametriLancio.
        /// </summary>
        protected virtual void CopiaParametriAggiuntiviInUltimi()
        {
            ultimiParametriLancio.Anno = parametriLancioAggiuntivi.Anno;
            ultimiParametriLancio.dataDa = parametriLancioAggiuntivi.dallaData;
            ultimiParametriLancio.dataA = parametriLancioAggiuntivi.allaData;
            ultimiParametriLancio.tipoFileF24 = parametriLancioAggiuntivi.tipoFileF24;
            ultimiParametriLancio.Cartella = parametriLancioAggiuntivi.Cartella;
            ultimiParametriLancio.CreaCartellaPerSoggetto = parametriLancioAggiuntivi.CreaCartellaPerSoggetto;
            ultimiParametriLancio.AdesioneAutomatica = parametriLancioAggiuntivi.AdesioneAutomatica;
            ultimiParametriLancio.EscludiSDITmax = parametriLancioAggiuntivi.EscludiSDITmax;
            ultimiParametriLancio.DownloadFile = parametriLancioAggiuntivi.DownloadFile;
            ultimiParametriLancio.VerificaDurc = parametriLancioAggiuntivi.VerificaDurc;
            ultimiParametriLancio.SuddividiPerSDI = parametriLancioAggiuntivi.SuddividiPerSDI;
            ultimiParametriLancio.SalvaPDF = parametriLancioAggiuntivi.SalvaPDF;

            ultimiParametriLancio.Convertip7mInXml = parametriLancioAggiuntivi.Convertip7mInXml;
            ultimiParametriLancio.FattureEmesse = parametriLancioAggiuntivi.FattureEmesse;

        }

        /// <summary>
        /// Shared by every instance of every operation. A value of 0 means no job holds a slot.
        /// </summary>
        static int OperazioniInEsecuzione = 0;

        /// <summary>
        /// Checks and claims a slot in one call. It refuses with an error while any slot is held,
        /// and otherwise increments the counter and reports success.
        /// </summary>
        protected virtual CEsitoOperazione CheckOperazioneInCorso()
        {
            CEsitoOperazione esito = new CEsitoOperazione(EsitoOperazioneEnum.Successo, TipoErroreEnum.NonDefinito, "");
            if (OperazioniInEsecuzione > 0)
            {
                esito.esito = EsitoOperazioneEnum.Errore;
                esito.descrizione = "C'è già un'operazione/task in corso, attendere che sia terminata.";
                return esito;
            }
            CLancioOperazioneBase.IncrementaNrOperazioneInEsecuzione();

            return esito;
        }

        protected static void IncrementaNrOperazioneInEsecuzione()
        {
            OperazioniInEsecuzione++;
        }


        protected static void DecrementaNrOperazioneInEsecuzione()
        {
            OperazioniInEsecuzione--;
        }

        /// <summary>
        /// Set from the profile form, so it stays false when the single-profile branch skips the
        /// form.
        /// </summary>
        public bool OperazioneAnnullataDaUtente { get; set; }

        /// <summary>
        /// Public entry point. Every exit, whether an early return, a break or an exception, passes
        /// through the outer finally, which calls OnChiusura.
        /// </summary>
        public async Task<CEsitoOperazione> Esegui()
        {
            try
            {
                formRef.FinestraBrowser.ImpostaZoom(0.7);
                formRef.AbilitaDisabilitaComandoInterrompi(true);
                // Per-run state is reset here, because the same instance may be run more than
                // once.
                almenoUnFile = false;
                esitoGenerale = new CEsitoOperazione(EsitoOperazioneEnum.Successo, TipoErroreEnum.NonDefinito, NomeOperazione);
                formRef.SvuotaLog();

                // Launch parameters must exist before the next steps, all of which read them.
                if (ParametriLancio == null)
                {
                    IstanziaParametriDefault();
                }

                // Must run before the profile and subject choices, which use the loaded snapshot
                // for preselection.
                CaricaUltimiParametriLancio();
                // Scelta del profilo su cui operare.

                if (!await SceltaProfili())
                {
                    // The outer finally closes the operation.
                    return esitoGenerale;
                }

                // A subscriber that sets Cancel ends the run here, with esitoGenerale as it
                // stands.
                if ((await OnBeforeChoosingSubjects()).Cancel)
                {
                    return esitoGenerale;
                }

                // Scelta dei soggetti fiscali su cui operare (opzionale)
                if (!await SceltaSoggettiFiscali())
                {
                    return esitoGenerale;
                }

                // Scelta di eventuali parametri aggiuntivi necessari per l'esecuzione dell'operazione
                parametriLancioAggiuntivi = await OttieniParametriAggiuntivi();

                // An override returns null to abort after its own dialog. The default always
                // returns a new object, so the run continues.
                if (parametriLancioAggiuntivi == null)
                {
                    return esitoGenerale;
                }
                // Saved only after every choice is confirmed, so an aborted run leaves the
                // last-used values untouched.
                SalvataggioUltimiParametriLancio();


                foreach (CConfigurazioneProfiloCaronte profilo in profiliDaElaborare)
                {
                    CEsitoOperazione esitoProfilo = new CEsitoOperazione(EsitoOperazioneEnum.Successo, TipoErroreEnum.NonDefinito, NomeOperazione);
                    formRef.AbilitaDisabilitaMostraBrowserInBaseAProfilo(profilo, true);
                    // Non-demo profiles always proceed. Demo profiles proceed only when
                    // CosaFareSeDemo allows it, which the default does.
                    if (profilo.demo == false || CosaFareSeDemo(profilo))
                    {
                        MostraNascondiSpinner(true);
                        // Lets the form paint the spinner before the credential work, which may
                        // show dialogs.
                        formRef.DoEvents();
                        // Gestione delle credenziali ADE necessarie per poter effetuare l'operazione
                        credenzialiCorrenti = await ElaboraCredenziali(profilo);

                        // A profile whose credentials failed is skipped, and the loop moves to the
                        // next one.
                        if (credenzialiCorrenti.Esito.esito != EsitoOperazioneEnum.Successo)
                            continue;

                        cancellationTokenSource = new System.Threading.CancellationTokenSource();
                        // The form's source is separate from this class's source, and the browser
                        // is bound to the form's one.
                        formRef.cancellationTokenSource = new System.Threading.CancellationTokenSource();
                        formRef.FinestraBrowser.SetCancellationToken(formRef.cancellationTokenSource);

                        string error = string.Empty;
                        // OttieniPercorsoCartella may write a default folder into
                        // parametriLancioAggiuntivi here, before the output folder is set up.
                        if (await formRef.VerificaEInizializzaPreLancio(profilo, OttieniPercorsoCartella(profilo)) == false)
                        {
                            continue;
                        }

                        // VerificaPreLancio is virtual. The base version shows its own message for
                        // demo profiles without a valid insertion date.
                        if (VerificaPreLancio(profilo).esito != EsitoOperazioneEnum.Successo)
                        {
                            continue;
                        }

                        // This flag is only ever set to true here and is not cleared for later
                        // profiles.
                        if (profilo.accedi_tramite_caf)
                        {
                            formRef.FinestraBrowser.AutenticazioneConCredenzialiCAFBPM = true;
                        }

                        CEsitoOperazione risultatoOperazione;
                        if (ParametriLancio.ProduceFiles)
                        {
                            string folderName = OttieniPercorsoCartella(profilo);
                            formRef.FinestraBrowser.CartellaDownloadFiles = folderName;
                            formRef.FinestraBrowser.SeparaInCartellePerCondominio = parametriLancioAggiuntivi.CreaCartellaPerSoggetto;

                            // Any exception thrown while creating the folder is not caught inside
                            // the loop, so the outer catch ends the whole run.
                            CreaCartellaSeNonEsiste(folderName);
                            // The base check returns an empty string, so only an override can
                            // reject the folder.
                            error = GetErroriVerificaCartelle(folderName);

                            if (error != "")
                            {
                                esitoProfilo.esito = EsitoOperazioneEnum.Errore;
                                esitoProfilo.codiceErrore = TipoErroreEnum.NonDefinito;
                                esitoProfilo.descrizione = "Errore nell'accesso al percorso " + folderName + ". Verificare che esista e, nel caso si tratti di un percorso di rete, che la connessione al server sia funzionante. (Sono state avviate le eventuali connessioni VPN necessarie per raggiungere il server?) " + Environment.NewLine + Environment.NewLine + "Dettaglio: " + error;
                                Logga(esitoProfilo.descrizione, Color.Red);
                                MostraNascondiSpinner(false);
                                formRef.AbilitaDisabilitaComandoInterrompi(false);
                                esitoGenerale.AggiungiEsitoSoggetto(profilo.nome,
                                                                    esitoProfilo.esito,
                                                                    esitoProfilo.codiceErrore,
                                                                    esitoProfilo.descrizione,
                                                                    true,
                                                                    "");
                                // Only this profile is skipped, and its error stays in
                                // esitoGenerale's per-subject list.
                                continue;
                            }
                        }

                        var timer = System.DateTime.Now;

                        MostraNascondiSpinner(true);
                        formRef.AbilitaDisabilitaComandoInterrompi(true);
                        IstanziaOggettoProgress();
                        // Snapshot used by the finally below. Example: the counter is 0 here, the
                        // job claims a slot so it becomes 1, and the finally sees 1 > 0 and brings
                        // it back to 0.
                        int operazioniInEsecuzionePrima = OperazioniInEsecuzione;

                        try
                        {
                            formRef.AbilitaDisabilitaPanelLog(true);
                            formRef.AbilitaDisabilitaControlliInBaseAProfili(false, true);
                            // The launch mode chosen in the parameters decides which hook runs. A
                            // subclass normally overrides only the matching one.
                            if (ParametriLancio.ModalitaLancioOperazione == CModalitaLancioOperazioneEnum.Sincrona)
                            {
                                risultatoOperazione = OperazioneSync(credenzialiCorrenti, profilo);
                            }
                            else
                            {
                                formRef.FinestraBrowser.SetCancellationToken(formRef.cancellationTokenSource);
                                risultatoOperazione = await OperazioneAsync(credenzialiCorrenti, profilo);
                                // The browser's in-progress state is reset only on the async path,
                                // and only when the job returns without throwing.
                                formRef.FinestraBrowser.ResetOperazioneInCorso();
                            }

                            // InterpretaRisultatoGenerale is async void, so it runs without being
                            // awaited and only its synchronous part completes before the
                            // Interrompi check. An override must set Interrompi before its first
                            // await.
                            InterpretaRisultatoGenerale(risultatoOperazione, profilo);
                            if (esitoGenerale.Interrompi)
                            {
                                // Breaking skips re-enabling the profile controls and the
                                // elapsed-time log for this profile. The finally blocks still run.
                                break; // Skippa il prossimo profilo
                            }
                            formRef.AbilitaDisabilitaControlliInBaseAProfili(true, true);
                        }
                        catch (Exception exc)
                        {

                            // An exception from a job ends the whole run, not just this profile.
                            // The details are stored in esitoGenerale and the remaining profiles
                            // are not processed.
                            formRef.Logga("Errore imprevisto :" + exc.Message, Color.Red);
                            esitoGenerale.esito = EsitoOperazioneEnum.Errore;
                            esitoGenerale.codiceErrore = TipoErroreEnum.NonDefinito;
                            esitoGenerale.descrizione = string.Format(
                                "Errore imprevisto durante l'esecuzione dell'operazione {0} sul profilo {1}. Dettaglio errore: " +
                                "{2} {3}", NomeOperazione, profilo.nome, exc.Message, exc.StackTrace);
                            return esitoGenerale;
                        }
                        finally
                        {
                            MostraNascondiSpinner(false);
                            formRef.AbilitaDisabilitaComandoInterrompi(false);
                            formRef.ResettaProgressoElaborazione();
                            // Releases the slot this profile's job claimed (CheckOperazioneInCorso or
                            // IncrementaNrOperazioneInEsecuzione). A job that claimed none, or was
                            // refused because another operation runs, leaves the counter alone.
                            if (OperazioniInEsecuzione > operazioniInEsecuzionePrima)
                                CLancioOperazioneBase.DecrementaNrOperazioneInEsecuzione();
                        }
                        // Elapsed time is logged in seconds from just before the job started.
                        formRef.Logga("Fine lavoro. Tempo trascorso = " + (DateTime.Now - timer).TotalSeconds.ToString(), System.Drawing.Color.Green);
                    }
                }
            }
            catch (Exception e)
            {
                // esitoGenerale may still be null when the exception came before its creation, for
                // example from the browser zoom call.
                esitoGenerale = esitoGenerale ?? new CEsitoOperazione();
                esitoGenerale.esito = EsitoOperazioneEnum.Errore;
                esitoGenerale.codiceErrore = TipoErroreEnum.NonDefinito;
                esitoGenerale.descrizione = "Errore imprevisto in operazione " + NomeOperazione + ". Dettagli " + e.Message + " " + e.StackTrace;
                string errore = "Errore imprevisto nel lancio dell'operazione\n\n" +
                    string.Format("Dettaglio errore:\n\n{0}", e);
                formRef.Logga(errore, Color.Red);
                // Unlike the per-profile catch, this path also shows the full exception text in a
                // stop dialog.
                CUtility.CaronteMessageBox(errore, "Errore", MessageBoxButtons.OK, MessageBoxIcon.Stop);

            }

            finally
            {
                // Runs on every exit, so the spinner and stop command are always restored even
                // after an early return.
                OnChiusura();
            }
            return esitoGenerale;
        }


        /// <summary>
        /// Restituisce la cartella in cui produrre i file del profilo: cartella scelta (o, se non indicata, cartella utente Windows)
        /// seguita dal nome del profilo con gli spazi sostituiti da underscore
        /// </summary>
        protected virtual string OttieniPercorsoCartella(CConfigurazioneProfiloCaronte profilo)
        {
            // The default user folder is written back into the parameters, so later calls and the
            // saved snapshot use it.
            if (String.IsNullOrEmpty(parametriLancioAggiuntivi.Cartella))
            {
                parametriLancioAggiuntivi.Cartella = CUtility.GetPercorsoCartellaUtenteWindows();
            }
            // Spaces are replaced before Trim, so leading and trailing spaces become underscores.
            // Example: profile " A B " in folder C:\Out gives C:\Out\_A_B_.
            return Path.Combine(parametriLancioAggiuntivi.Cartella, profilo.nome.Replace(" ", "_").Trim());
        }


        /// <summary>
        /// Hook for folder checks. An empty string means the folder is acceptable.
        /// </summary>
        protected virtual string GetErroriVerificaCartelle(string folderName)
        {
            return string.Empty;
        }
        protected void CreaCartellaSeNonEsiste(string pFolderName)
        {
            // CreateDirectory also creates any missing parent folders of the path.
            if (!Directory.Exists(pFolderName))
            {
                Directory.CreateDirectory(pFolderName);
            }
        }

        /// <summary>
        /// Istanzia i parametri di lancio di default dell'operazione
        /// </summary>
        protected virtual void IstanziaParametriDefault()
        {
            
        }

        /// <summary>
        /// Public way to get an operation's defaults. With the base hook, which does nothing, it
        /// returns whatever parameters were already set, possibly null.
        /// </summary>
        public CParametriLancioOperazioneBase IstanziaEPrelevaParametriDefault()
        {
            IstanziaParametriDefault();
            return ParametriLancio;
        }


        /// <summary>
        /// Metodo virtuale da sovrascrivere per gestire la eventuale chiamata di form aggiuntivi di scelta dei parametri
        /// </summary>
        protected virtual async Task<CRispostaParametriLancio> OttieniParametriAggiuntivi()
        {
            // The default asks nothing and returns a non-null empty answer, so Esegui continues.
            await Task.CompletedTask;
            return new CRispostaParametriLancio();
        }







        /// <summary>
        /// Default job for the synchronous mode. It reports success without doing any work.
        /// </summary>
        protected virtual CEsitoOperazione OperazioneSync(
            CCredenzialiCorrenti pCredenzialiCorrenti,
            CConfigurazioneProfiloCaronte pProfilo)
        {
            return new CEsitoOperazione(EsitoOperazioneEnum.Successo, TipoErroreEnum.NonDefinito, NomeOperazione);
        }

        /// <summary>
        /// Default job for the asynchronous mode. It completes at once with a success result.
        /// </summary>
        protected virtual async Task<CEsitoOperazione> OperazioneAsync(
            CCredenzialiCorrenti pCredenzialiCorrenti,
            CConfigurazioneProfiloCaronte pProfilo)
        {
            await Task.CompletedTask;
            return new CEsitoOperazione(EsitoOperazioneEnum.Successo, TipoErroreEnum.NonDefinito, NomeOperazione);
        }

        /// <summary>
        /// Per-profile result hook. Being async void, whatever runs after its first await is not
        /// awaited by Esegui.
        /// </summary>
        protected virtual async void InterpretaRisultatoGenerale(
            CEsitoOperazione contenutoRisposta,
            CConfigurazioneProfiloCaronte profilo)
        {
            await Task.Delay(10);
        }

        protected void Logga(string pTesto, Color pColore)
        {
            // Control.Invoke runs the log call on the form's UI thread and waits for it, so this
            // is usable from worker threads.
            formRef.getForm().Invoke((MethodInvoker)delegate ()
            {
                formRef.Logga(pTesto, pColore);
            });
        }

        protected virtual bool CosaFareSeDemo(CConfigurazioneProfiloCaronte pProfilo)
        {
            // The default lets every demo profile run. Returning false skips the profile without
            // recording any result.
            return true;
        }

        private CEsitoOperazione VerificaDataInserimentoClienteDemo(CConfigurazioneProfiloCaronte pProfilo)
        {
            CEsitoOperazione esito = new CEsitoOperazione(EsitoOperazioneEnum.Successo, TipoErroreEnum.NonDefinito, "");
            // DateTime.MinValue already satisfies the second test, so any date up to and including
            // 1900-01-01 is rejected. Example: 1899-12-31 fails, while 1900-01-02 passes.
            if (pProfilo.data_inserimento == DateTime.MinValue || pProfilo.data_inserimento <= new DateTime(1900, 1, 1))
            {
                esito.esito = EsitoOperazioneEnum.Errore;
                esito.descrizione = "Il profilo selezionato:\n\r" +
                                    "\n\r   '" + pProfilo.nome + "'" +
                                    "\n\r   (Codice Licenza " + pProfilo.codice_licenza + ")" +
                                    "\n\r" +
                                    "\n\rNon ha una data di inserimento valida (" + pProfilo.data_inserimento.ToString() + ")." +
                                    "\n\rContattare il supporto tecnico per risolvere il problema.";
                // The error is shown to the user here, and VerificaPreLancio returns it so Esegui
                // skips the profile.
                CUtility.CaronteMessageBox(esito.descrizione,
                                           "Attenzione",
                                           MessageBoxButtons.OK,
                                           MessageBoxIcon.Stop);
            }
            return esito;
        }
    }
}
