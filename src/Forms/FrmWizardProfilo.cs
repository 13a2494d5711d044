/*
 * A Telerik wizard dialog builds one CConfigurazioneProfiloCaronte and, on Finish, appends it to
 * AppCaronte.Session.settings.lstProfili, saves the configuration and asks the main form to reload
 * its licence data. The Next and Previous handlers cancel the wizard's own move every time and set
 * SelectedPage themselves, so the page order comes entirely from this code and not from the Pages
 * collection. There are two routes from the welcome page. When Session.Brand matches the tested
 * brand value, the user picks a client whose CRM record supplies the licence codes. Otherwise the
 * typed licence codes are checked online against the CRM. Both routes then pass through profile
 * type and the optional ADE credentials to the naming page. The profilo field and the single
 * validatore are shared state: the validation methods reset validatore before each use, and
 * VerificaLicenzaConCrm replaces profilo with a fresh instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using TestScrapingLauncher.Classi;
using TestScrapingLauncher.Forms.Controlli;
using GecoWebScraping.Classi;
using System.Threading.Tasks;
using Telerik.WinControls.UI;
using TestScrapingLauncher.Classi.Interfacce;

namespace TestScrapingLauncher.Forms
{
    public partial class FrmWizardProfilo : RadForm
    {
        /// <summary>
        /// Stays null until the client-choice page or the "do you have the codes" page creates it
        /// on Next. Finish adds this same instance to the session's profile list.
        /// </summary>
        public CConfigurazioneProfiloCaronte profilo;

        /// <summary>
        /// Each flag records whether one masked text box currently shows its text in clear. All
        /// start false, matching the '*' PasswordChar set in the designer, and only the matching
        /// eye button flips each one.
        /// </summary>
        private bool MostraUtente { get; set; } = false;
        private bool MostraPassword { get; set; } = false;
        private bool MostraPwdAde { get; set; } = false;
        private bool MostraPinAde { get; set; } = false;
        private bool MostraCodiceSegretoAde { get; set; } = false;
        /// <summary>
        /// One validator serves every page; each validation method calls Inizializza and
        /// re-registers its own controls, so StatoErrore and GetErrori describe only the most
        /// recent run.
        /// </summary>
        CValidatoreControlli validatore;

        public string UrlDaAprire { get; set; } = "";
        /// <summary>
        /// Starts as Cancel and only a successful Finish sets it to OK, so closing through Cancel
        /// or the window frame leaves Cancel for the caller to read.
        /// </summary>
        public DialogResult Risultato { get; set; } = DialogResult.Cancel;

        /// <summary>
        /// Main form used later for two jobs: checking ADE credentials online and reloading licence
        /// data once the new profile is saved.
        /// </summary>
        private IFrmPrincipale formRef { get; set; }

        /// <summary>
        /// Dizionario profilo in combobox
        /// </summary>
        Dictionary<string, string> tipologieUtenza = new();

        /// <summary>
        /// The order matters here: InitializeComponent must run first, because the validator, the
        /// tab-order manager and the event wiring below all reach the designer-created controls.
        /// </summary>
        public FrmWizardProfilo(IFrmPrincipale pFormRef)
        {
            this.formRef = pFormRef;
            InitializeComponent();
            validatore = new CValidatoreControlli(this);
            TabOrderManager tabOrderManager = new TabOrderManager(this);
            tabOrderManager.SetTabOrder(TabOrderManager.TabScheme.AcrossFirst);

            wizProfilo.CompletionPage = wizardCompletionPage;
            // Finish, Cancel and SelectedPageChanged are wired here, while Next and Previous are
            // wired in InitializeComponent.
            this.wizProfilo.Finish += new EventHandler(WizProfilo_Finish);
            this.wizProfilo.Cancel += new EventHandler(WizProfilo_Cancel);
            this.wizProfilo.SelectedPageChanged += WizProfilo_SelectedPageChanged;

            // These keys are the exact strings getTipologiaUtenza tests, so a new entry also needs
            // a branch there. Dictionary.Add throws if the same key is added twice.
            tipologieUtenza.Add("AMM", "Amministratore di Condominio");
            tipologieUtenza.Add("CAF", "Caf / Commercialista");
            tipologieUtenza.Add("AZDEL", "Amministratore delegato e libero professionista / fornitore");
            // A BindingSource over the dictionary lists KeyValuePair items, so "Value" gives the
            // shown description and "Key" becomes SelectedValue, for example "CAF" for the second
            // entry.
            cmbTipoProfilo.DataSource = new BindingSource(tipologieUtenza, null);
            cmbTipoProfilo.DisplayMember = "Value";
            cmbTipoProfilo.ValueMember = "Key";
            chkUsaSPID.CheckedChanged += ChkUsaSPID_CheckedChanged;
            txtLogin.Leave += txtLogin_Leave;
        }

        /// <summary>
        /// accoppia tipologia utenza all'item ID
        /// </summary>
        /// <returns></returns>
        public TipologiaUtenza_Enum getTipologiaUtenza(ComboBox pComboBox)
        {
            // With no branch matching, the result stays NonSpecificato, which the type page treats
            // as an invalid choice.
            TipologiaUtenza_Enum ret = TipologiaUtenza_Enum.NonSpecificato;
            // Upper-casing lets a key such as "caf" match too. The code expects a selection: with
            // SelectedValue null, the ToString call throws instead of returning NonSpecificato.
            string key = pComboBox.SelectedValue.ToString().ToUpper();
            if (key == "AMM")
            {
                ret = TipologiaUtenza_Enum.AmministratoreCondominio;
            }
            else if (key == "CAF")
            {
                ret = TipologiaUtenza_Enum.CafCommercialista;
            }
            else if (key == "AZDEL")
            {
                ret = TipologiaUtenza_Enum.AmmDelegatoLiberoProfessionistaFornitore;
            }

            return ret;
        }

        private void txtLogin_Leave(object sender, EventArgs e)
        {
            // Runs when focus leaves the login box. A code fiscale the user has already typed is
            // never overwritten, and a login that fails VerificaCodiceFiscale is not copied.
            if (string.IsNullOrEmpty(txtCodiceFiscale.Text) && CUtility.VerificaCodiceFiscale(txtLogin.Text))
            {
                // Se il campo codice fiscale è vuoto e nel login c'è un codice fiscale valido, copialo dentro al campo CF.
                txtCodiceFiscale.Text = txtLogin.Text;
            }
        }

        #region Eventi controlli
        /// <summary>
        /// Only the password box follows the SPID box (checked means disabled), because with SPID
        /// the online check and the password requirement are skipped; PIN and the other fields stay
        /// editable.
        /// </summary>
        private void ChkUsaSPID_CheckedChanged(object? sender, EventArgs e)
        {
            // Attiva o meno la password se è connesso con sPID
            txtPassword.Enabled = !chkUsaSPID.Checked;
        }

        private void WizProfilo_SelectedPageChanged(object? sender, SelectedPageChangedEventArgs e)
        {
            // Every Next route into the completion page passes a step that creates profilo, so
            // profilo.nome can be read here. Revisiting the page resets any name typed earlier.
            if (e.SelectedPage == wizardCompletionPage)
            {
                // Riempie le label di riepilogo del completamento
                txtNomeProfilo.Text = profilo.nome;
            }

            if (e.SelectedPage == wizardPageInserimentoCodiciLicenza)
            {
                // Puts the caret in the first licence field, so the user can type at once on
                // arriving.
                txtCodiceLicenza.Focus();
            }
        }

        /// <summary>
        /// Closing here leaves Risultato at Cancel, and nothing is added to the profile list.
        /// </summary>
        private void WizProfilo_Cancel(object? sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// The handler is async void, so the wizard reads e.Cancel as soon as the first await
        /// yields. Cancel is therefore set to true before anything else, and every move below
        /// happens by assigning SelectedPage directly, even after long awaits.
        /// </summary>
        private async void wizProfilo_Next(object? sender, WizardCancelEventArgs e)
        {
            // bloccato dal codice fino a validazione
            e.Cancel = true;

            if (wizProfilo.SelectedPage == wizardPageWelcomePage)
            {
                // passo da pag. benvenuto
                if (AppCaronte.Session.Brand == EnumBrandSoftware.Gartevia)
                {
                    //Operazione lunga sospesa all'avanzamento della procedura
                    var risultato = await AppCaronte.Session.GestoreComunicazioni.GetListaClientiGartevia();
                    // If the client list cannot be fetched, an error box appears and the wizard
                    // stays on the welcome page.
                    if (!risultato.IsOk)
                    {
                        CUtility.CaronteMessageBox("Errore nel recupero dei clienti. Contattare l'assistenza.", "Errore", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    // datoAggiuntivo holds the client list returned by the call; it becomes the
                    // combo's data source through a BindingSource.
                    List<CRispostaJsonApiGetAnagraficaDaCrm> lstClienti = risultato.datoAggiuntivo;
                    cmbSceltaCliGartevia.DataSource = new BindingSource(lstClienti, null);
                    // These strings name properties of CRispostaJsonApiGetAnagraficaDaCrm:
                    // descrizione_per_utente is displayed and id becomes SelectedValue.
                    cmbSceltaCliGartevia.DisplayMember = "descrizione_per_utente";
                    cmbSceltaCliGartevia.ValueMember = "id";
                    wizProfilo.SelectedPage = wizardPageSceltaCliGartevia;

                } else
                {
                    // For every other brand the flow starts by asking whether the user already has
                    // the licence codes.
                    wizProfilo.SelectedPage = wizardPageDomandaPossiediCodici;
                }

                return;
            }

            // With no client selected, the validation fails and shows its error, and the wizard
            // stays on this page.
            if (wizProfilo.SelectedPage == wizardPageSceltaCliGartevia)
            {
                // se siamo in scelta clienti il passo è stato fatto solo da casa Gartevia
                if (ValidazioneSceltaCliGartevia().esito != EsitoOperazioneEnum.OK)

                {
                    e.Cancel = true;
                    return;
                }

                // i dati del profilo vengono presi dal cliente selezionato
                if (profilo == null)
                {
                    // Created only when missing, so coming back to this page keeps the same
                    // profilo and just overwrites the fields set below.
                    profilo = new CConfigurazioneProfiloCaronte();
                }

                // The type pattern both checks the selected item and binds it as item; any other
                // object leaves the page unchanged.
                if (cmbSceltaCliGartevia.SelectedItem is not CRispostaJsonApiGetAnagraficaDaCrm item)
                {
                    System.Diagnostics.Debugger.Break();
                    e.Cancel = true;
                    return;
                }

                // The chosen client supplies name, licence code and password, so this route skips
                // the licence page and its CRM check. The client's single email fills both the
                // user and the billing address.
                profilo.nome = item.ragione_sociale;
                profilo.codice_licenza = item.codice_licenza;
                profilo.password_licenza = item.password_licenza;
                profilo.data_inserimento = DateTime.Now;
                profilo.email_utente = item.email;
                profilo.email_fatturazione = item.email;
                // Goes to the profile-type page on every pass, without looking at any type stored
                // earlier.
                wizProfilo.SelectedPage = wizardPageSceltaTipoProfilo;
                return;
            }

            if (wizProfilo.SelectedPage == wizardPageDomandaPossiediCodici)
            {
                // passo avanti da Domanda Possiedo Codici
                if (profilo == null)
                {
                    profilo = new CConfigurazioneProfiloCaronte();
                }

                // Yes leads to the licence page. On No, neither branch below sets SelectedPage,
                // and because e.Cancel stays true the wizard remains on this question whatever the
                // user answers.
                if (rdbPossiedoCodici.CheckState == CheckState.Checked)
                {
                    wizProfilo.SelectedPage = wizardPageInserimentoCodiciLicenza;
                }
                else
                {
                    // Answering No to the prompt just stays on this page.
                    if (!CUtility.CaronteMessageBox("La registrazione può essere fatta da sito web\n\nSe accetti si aprirà la pagina apposita."
                        , "Registrazione " + CIstanzaScraping.nomeProdotto
                        , MessageBoxButtons.YesNo
                        , MessageBoxIcon.Warning))
                    {
                        e.Cancel = true;
                        return;
                    }
                    // The registration page is opened only if the theme provides a non-empty URL.
                    if (!string.IsNullOrEmpty(AppCaronte.Session.tema.url_registrazione))
                    {
                        System.Diagnostics.Process.Start(AppCaronte.Session.tema.url_registrazione);
                    }
                }

                return;
            }

            // Two stages, each of which keeps the user here on failure: a local check that both
            // boxes are filled, then the online verification that also rebuilds profilo from the
            // CRM.
            if (wizProfilo.SelectedPage == wizardPageInserimentoCodiciLicenza)
            {
                // passo avanti da inserimento codici licenza
                var esito = await ValidazioneCodiceLicenzaEPassword();
                if (esito.esito == EsitoOperazioneEnum.OK)
                {
                    var esito2 = await VerificaLicenzaConCrm();
                    if (esito2.esito == EsitoOperazioneEnum.OK)
                    {
                        // VerificaLicenzaConCrm may already have derived the type from the licence
                        // services. If it did, the type page is skipped; otherwise the user must
                        // pick one.
                        if (this.profilo.tipologiaUtenzaEnum == TipologiaUtenza_Enum.NonSpecificato)
                        {
                            wizProfilo.SelectedPage = wizardPageSceltaTipoProfilo;
                        }
                        else
                        {
                            wizProfilo.SelectedPage = wizardPageDomandaVuoiInserireCredenzialiAde;

                        }
                    }
                }
                return;
            }

            if (wizProfilo.SelectedPage == wizardPageSceltaTipoProfilo)
            {
                var tipologia = getTipologiaUtenza(cmbTipoProfilo);
                // This maps the combo's selected key; NonSpecificato means the key matched none of
                // the known codes, and the user stays on the page.
                if (tipologia == TipologiaUtenza_Enum.NonSpecificato)
                {
                    CUtility.CaronteMessageBox("Selezionare una tipologia di utenza valida", "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                profilo.tipologiaUtenzaEnum = tipologia;
                wizProfilo.SelectedPage = wizardPageDomandaVuoiInserireCredenzialiAde;
                return;
            }

            if (wizProfilo.SelectedPage == wizardPageDomandaVuoiInserireCredenzialiAde)
            {
                // Yes leads to the credentials form. No goes straight to naming, leaving the ADE
                // fields of profilo as they are.
                if (rdbSiCredenzialiAde.CheckState == CheckState.Checked)
                {
                    wizProfilo.SelectedPage = wizardPageCredenzialiADE;
                }
                else
                {
                    wizProfilo.SelectedPage = wizardCompletionPage;
                }
                return;
            }

            if (wizProfilo.SelectedPage == wizardPageCredenzialiADE)
            {
                var esito = await ValidazioneCredenzialiADE();
                if (esito.esito == EsitoOperazioneEnum.OK)
                {
                    // All fields are copied here because ValidazioneCredenzialiADE copies them
                    // only after a successful online check. The SPID route and a failed check the
                    // user accepts anyway would otherwise store nothing.
                    profilo.usa_SPID = chkUsaSPID.Checked;
                    profilo.utente = txtLogin.Text;
                    profilo.password = txtPassword.Text;
                    profilo.codice_fiscale = txtCodiceFiscale.Text;
                    profilo.pin = txtPin.Text;
                    profilo.codiceSegreto = txtCodiceSegreto.Text;
                    wizProfilo.SelectedPage = wizardCompletionPage;
                }

                return;
            }
        }

        private void wizProfilo_Previous(object? sender, WizardCancelEventArgs e)
        {
            // Set at once so the wizard never applies its own backward step; only the branches
            // below move the page.
            e.Cancel = true;
            if (wizProfilo.SelectedPage == this.wizardPageWelcomePage)
            {
                return;
            }

            // Both first steps after the welcome page lead straight back to it.
            if (wizProfilo.SelectedPage == wizardPageDomandaPossiediCodici || wizProfilo.SelectedPage == wizardPageSceltaCliGartevia)
            {
                wizProfilo.SelectedPage = wizardPageWelcomePage;
                return;
            }

            if (wizProfilo.SelectedPage == wizardPageInserimentoCodiciLicenza)
            {
                wizProfilo.SelectedPage = wizardPageDomandaPossiediCodici;
                return;
            }

            if (wizProfilo.SelectedPage == wizardCompletionPage || wizProfilo.SelectedPage == wizardPageCredenzialiADE
                || wizProfilo.SelectedPage == wizardPageDomandaVuoiInserireCredenzialiAde || wizProfilo.SelectedPage == wizardPageSceltaTipoProfilo)
            {
                // For this brand, going back from the completion page or the pages before it returns
                // to the client choice, whichever pages came in between.
                if (AppCaronte.Session.Brand == EnumBrandSoftware.Gartevia) {
                    wizProfilo.SelectedPage = wizardPageSceltaCliGartevia;
                }
                else if (rdbPossiedoCodici.CheckState == CheckState.Checked)
                {
                    wizProfilo.SelectedPage = wizardPageInserimentoCodiciLicenza;
                }
            }
        }

        private void WizProfilo_Finish(object? sender, EventArgs e)
        {
            // An empty name, or one made only of spaces, is rejected.
            if (string.IsNullOrWhiteSpace(txtNomeProfilo.Text))
            {
                CUtility.CaronteMessageBox("Il nome del profilo è obbligatorio", "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            string nomeProfilo = txtNomeProfilo.Text.Trim();
            // The trimmed name is compared with every saved profile name through
            // CUtility.StringheUguali, whose matching rules decide what counts as a duplicate.
            if (AppCaronte.Session.settings.lstProfili.Any(x => CUtility.StringheUguali(x.nome, nomeProfilo)))
            {
                CUtility.CaronteMessageBox("Esiste già un profilo con nome " + txtNomeProfilo.Text + ", impossibile procedere.Dare al profilo un nome diverso."
                                           , "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // The success message appears before the profile is actually added and saved below.
            CUtility.CaronteMessageBox("Configurazione del profilo completata con successo.", "Configurazione profilo", MessageBoxButtons.OK, MessageBoxIcon.Information);

            this.profilo.nome = txtNomeProfilo.Text;
            this.profilo.utente_registrato = true;
            // Order matters: the profile is added, the configuration is written, and only then
            // does the main form reload, so the reload can see the new entry. Risultato is set to
            // OK just before closing.
            AppCaronte.Session.settings.lstProfili.Add(profilo);
            CComuniStatiche.SalvaConfigurazione();
            formRef.RicaricaDatiLicenze(false);
            Risultato = DialogResult.OK;
            Close();
        }
        #endregion

        /// <summary>
        /// Discards any earlier profilo and builds a new one whose licence manager gets the typed
        /// codes and the session's activation flag. Verification runs through FrmProgress, and the
        /// flag comes back out, because verification can change it.
        /// </summary>
        private async Task<CEsitoOperazione> VerificaLicenzaConCrm()
        {
            CEsitoOperazione esito = new CEsitoOperazione() { codiceErrore = TipoErroreEnum.NessunErrore, esito = EsitoOperazioneEnum.OK, descrizione = "" };
            this.profilo = new CConfigurazioneProfiloCaronte();
            this.profilo.gestoreLicenza = new CGestoreLicenze(this.txtCodiceLicenza.Text, this.txtPasswordLicenza.Text, AppCaronte.Session.attivaGestioneLicenze);
            esito = await FrmProgress.MostraForm("Verifica licenza", "Verifica Licenza...", this, this.profilo.gestoreLicenza.VerificaLicenzaConMessaggiInterattivi);
            AppCaronte.Session.attivaGestioneLicenze = this.profilo.gestoreLicenza.attivaGestioneLicenze;

            // On failure the caller keeps the user on the licence page; the returned esito is the
            // verification result itself.
            if (esito.esito != EsitoOperazioneEnum.OK)
            {
                CUtility.CaronteMessageBox("La licenza non è valida o è scaduta. Contattare l'assistenza o inserire il profilo manualmente, senza specificare il codice licenza."
                                   , "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                CUtility.CaronteMessageBox("La validazione della licenza è avvenuta con successo.", "", MessageBoxButtons.OK, MessageBoxIcon.Information);

                this.profilo.codice_licenza = this.txtCodiceLicenza.Text;
                this.profilo.password_licenza = this.txtPasswordLicenza.Text;

                (var esito2, var anagrafica) = await this.profilo.gestoreLicenza.GetDatiAnagraficiDaLicenzaCrmTupla(this.profilo.codice_licenza,this.profilo.password_licenza);                
                if (esito2.esito == EsitoOperazioneEnum.OK)
                {
                    this.profilo.valorizzaDatiAnagraficiDaCrm(anagrafica);
                    this.profilo.tipologiaUtenzaEnum = this.profilo.gestoreLicenza.OttieniTipologiaProfiloDaServizi(this.profilo);
                }
                // aggiornamento clienti/condomini dal Crm
                var lstCondomini = await this.profilo.gestoreLicenza.AggiornaListaCondominiDaCrm(this.profilo);
                // The null-conditional keeps a null list from throwing: null > 0 is false, so no
                // message shows. A list of 3 produces "Sono stati trovati 3 soggetti fiscali...".
                if (lstCondomini?.Count > 0)
                {
                    CUtility.CaronteMessageBox($"Sono stati trovati {lstCondomini.Count} soggetti fiscali già presenti nel Crm.\n" +
                        $"Questi soggetti saranno automaticamente importati nel tuo profilo utente."
                                               , "Soggetti fiscali", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

                // Re-applied after the CRM calls so the stored codes always end as the typed
                // values, whatever those calls did to profilo.
                this.profilo.codice_licenza = this.txtCodiceLicenza.Text;
                this.profilo.password_licenza = this.txtPasswordLicenza.Text;
            }
            return esito;
        }

        #region Validazione finestra specifica
        /// <summary>
        /// Same pattern as the other validators: reset, register the control, record errors, show
        /// them if asked, then return the validator's state. The returned esito and descrizione
        /// come from the last two assignments.
        /// </summary>
        private CEsitoOperazione ValidazioneSceltaCliGartevia(bool pMostraErroriAVideo = true
                                                            , bool pMostraWarnings = true)
        {

            CEsitoOperazione esito = new CEsitoOperazione() { codiceErrore = TipoErroreEnum.NessunErrore, esito = EsitoOperazioneEnum.OK, descrizione = "" };

            validatore.Inizializza();
            validatore.AggiungiControllo(cmbSceltaCliGartevia);
            // A null SelectedItem (for example an empty client list) is the only case recorded as
            // an error.
            if (cmbSceltaCliGartevia.SelectedItem == null)
            {
                validatore.SetError(cmbSceltaCliGartevia, "Selezionare un cliente dalla lista", EsitoOperazioneEnum.ERROR);
            }

            // mostra a video errori  (di solito passo false in condizione avanti wizard)
            if (pMostraErroriAVideo && validatore.StatoErrore == EsitoOperazioneEnum.ERROR)
            {
                validatore.MostraErrori(txtPasswordLicenza);
            }

            var errori = validatore.GetErrori();
            if (!string.IsNullOrEmpty(errori))
            {
                esito.esito = EsitoOperazioneEnum.ERROR;
                esito.descrizione = errori;
            }

            esito.esito = validatore.StatoErrore;
            esito.descrizione = validatore.GetErrori();
            return esito;
        }

        /// <summary>
        /// Nothing in this method awaits real work; await Task.CompletedTask finishes at once, so
        /// the whole check runs synchronously on the UI thread.
        /// </summary>
        private async Task<CEsitoOperazione> ValidazioneCodiceLicenzaEPassword(bool pMostraErroriAVideo = true, bool pMostraWarnings = true)
        {
            CEsitoOperazione esito = new CEsitoOperazione() { codiceErrore = TipoErroreEnum.NessunErrore, esito = EsitoOperazioneEnum.OK, descrizione = "" };
            await Task.CompletedTask;
            validatore.Inizializza();
            validatore.AggiungiControllo(txtCodiceLicenza);
            validatore.AggiungiControllo(txtPasswordLicenza);

            // Trim is used only to test for emptiness, so "   " counts as missing, while the
            // untrimmed text is what VerificaLicenzaConCrm sends later.
            if (string.IsNullOrEmpty(txtCodiceLicenza.Text.Trim()))
            {
                validatore.SetError(txtCodiceLicenza, "Inserire il codice licenza", EsitoOperazioneEnum.ERROR);
            }

            if (string.IsNullOrEmpty(txtPasswordLicenza.Text.Trim()))
            {
                validatore.SetError(txtPasswordLicenza, "Inserire il codice di controllo della licenza", EsitoOperazioneEnum.ERROR);
            }

            // mostra a video errori  (di solito passo false in condizione avanti wizard)
            if (pMostraErroriAVideo && validatore.StatoErrore == EsitoOperazioneEnum.ERROR)
            {
                validatore.MostraErrori(txtPasswordLicenza);
            }

            var errori = validatore.GetErrori();
            if (!string.IsNullOrEmpty(errori))
            {
                esito.esito = EsitoOperazioneEnum.ERROR;
                esito.descrizione = errori;
            }

            esito.esito = validatore.StatoErrore;
            esito.descrizione = validatore.GetErrori();
            return esito;
        }

        /// <summary>
        /// Without SPID, login, password, PIN and code fiscale are all required; with SPID only
        /// login and code fiscale are. Each field must be non-blank and free of any whitespace, so
        /// "AB C" is rejected. The code fiscale must also pass VerificaCodiceFiscale. The secret
        /// code is optional apart from the warning below.
        /// </summary>
        private async Task<CEsitoOperazione> ValidazioneCredenzialiADE(bool pMostraErroriAVideo = true
                                                             , bool pMostraWarnings = true)
        {

            CEsitoOperazione esito = new CEsitoOperazione() { codiceErrore = TipoErroreEnum.NessunErrore, esito = EsitoOperazioneEnum.OK, descrizione = "" };

            validatore.Inizializza();
            validatore.AggiungiControllo(txtLogin);
            validatore.AggiungiControllo(txtPassword);
            validatore.AggiungiControllo(txtPin);
            validatore.AggiungiControllo(txtCodiceFiscale);
            validatore.AggiungiControllo(txtCodiceSegreto);

            // Within each field the checks are an else-if chain, so at most one message is
            // recorded per field, the first that applies.
            if (!this.chkUsaSPID.Checked)
            {
                if (string.IsNullOrEmpty(txtLogin.Text.Trim()))
                {
                    validatore.SetError(txtLogin, "Inserire il nome utente per l'accesso all'ADE (Codice Fiscale/Nome Utente Fisconline/Entratel)", EsitoOperazioneEnum.ERROR);
                }
                else if (txtLogin.Text.Any(x => char.IsWhiteSpace(x)))
                {
                    validatore.SetError(txtLogin, "Il nome utente non deve contenere spazi.", EsitoOperazioneEnum.ERROR);
                }

                if (string.IsNullOrEmpty(txtPassword.Text.Trim()))
                {
                    validatore.SetError(txtPassword, "Inserire la password per l'accesso all'ADE", EsitoOperazioneEnum.ERROR);
                }
                else if (txtPassword.Text.Any(x => char.IsWhiteSpace(x)))
                {
                    validatore.SetError(txtPassword, "La password non deve contenere spazi.", EsitoOperazioneEnum.ERROR);
                }

                if (string.IsNullOrEmpty(txtPin.Text.Trim()))
                {
                    validatore.SetError(txtPin, "Inserire il Codice PIN per l'accesso all'ADE", EsitoOperazioneEnum.ERROR);
                }
                else if (txtPin.Text.Any(x => char.IsWhiteSpace(x)))
                {
                    validatore.SetError(txtPin, "Il pin non deve contenere spazi.", EsitoOperazioneEnum.ERROR);
                }

                if (string.IsNullOrEmpty(txtCodiceFiscale.Text.Trim()))
                {
                    validatore.SetError(txtCodiceFiscale, "Inserire il codice fiscale per l'accesso all'ADE", EsitoOperazioneEnum.ERROR);
                }
                else if (txtCodiceFiscale.Text.Any(x => char.IsWhiteSpace(x)))
                {
                    validatore.SetError(txtCodiceFiscale, "Il codice fiscale non deve contenere spazi.", EsitoOperazioneEnum.ERROR);
                }
                else if (!CUtility.VerificaCodiceFiscale(txtCodiceFiscale.Text))
                {
                    validatore.SetError(txtCodiceFiscale, "Il codice fiscale non è formalmente valido.", EsitoOperazioneEnum.ERROR);
                }
            }
            else
            {
                if (string.IsNullOrEmpty(txtLogin.Text.Trim()))
                {
                    validatore.SetError(txtLogin, "Anche in caso di accesso con SPID è comunque necessario inserire il nome utente ADE (Codice Fiscale/Nome Utente Fisconline/Entratel)", EsitoOperazioneEnum.ERROR);
                }
                else if (txtLogin.Text.Any(x => char.IsWhiteSpace(x)))
                {
                    validatore.SetError(txtLogin, "Il nome utente non deve contenere spazi.", EsitoOperazioneEnum.ERROR);
                }

                if (string.IsNullOrEmpty(txtCodiceFiscale.Text.Trim()))
                {
                    validatore.SetError(txtCodiceFiscale, "Inserire il codice fiscale per l'accesso all'ADE", EsitoOperazioneEnum.ERROR);
                }
                else if (txtCodiceFiscale.Text.Any(x => char.IsWhiteSpace(x)))
                {
                    validatore.SetError(txtCodiceFiscale, "Il codice fiscale non deve contenere spazi.", EsitoOperazioneEnum.ERROR);
                }
                else if (!CUtility.VerificaCodiceFiscale(txtCodiceFiscale.Text))
                {
                    validatore.SetError(txtCodiceFiscale, "Il codice fiscale non è formalmente valido.", EsitoOperazioneEnum.ERROR);
                }
            }


            if (pMostraErroriAVideo && validatore.StatoErrore == EsitoOperazioneEnum.ERROR)
            {
                validatore.MostraErrori(txtPassword);
            }

            var errori = validatore.GetErrori();
            if (!string.IsNullOrEmpty(errori))
            {
                esito.esito = EsitoOperazioneEnum.ERROR;
                esito.descrizione = errori;
            }

            // Shown only when no error exists, the type is Caf/Commercialista and the secret code
            // is blank. Answering Yes records an error on that box, so Next stays here for it to
            // be filled; No lets the flow go on.
            if (pMostraWarnings && validatore.StatoErrore == EsitoOperazioneEnum.OK && profilo.tipologiaUtenzaEnum == TipologiaUtenza_Enum.CafCommercialista && string.IsNullOrEmpty(txtCodiceSegreto.Text.Trim()))
            {
                string messaggio = "Suggerimento per accesso come delegato";
                if (CUtility.CaronteMessageBox($"Nel caso di tipologia 'CAF / Commercialista' ti suggeriamo di inserire anche il codice segreto, in quanto sarà necessario per l'accesso al cassetto fiscale di un soggetto, come delegato. Vuoi inserirlo ?"
                                               , messaggio
                                               , MessageBoxButtons.YesNo
                                               , MessageBoxIcon.Warning))
                {
                    validatore.SetError(txtCodiceSegreto, "Necessario per l'accesso come delegato", EsitoOperazioneEnum.ERROR);
                }
            }


            esito.esito = validatore.StatoErrore;
            esito.descrizione = validatore.GetErrori();

            // The online check runs only without SPID and only when local validation passed; SPID
            // profiles are never verified here.
            if (esito.esito == EsitoOperazioneEnum.OK && !this.chkUsaSPID.Checked)
            {
                esito = await FrmProgress.MostraForm("Titolo", "Verifica credenziali...", this, VerificaCredenziali);
                string msg = "";
                MessageBoxIcon icona = MessageBoxIcon.Information;
                if (esito.esito == EsitoOperazioneEnum.OK)
                {
                    msg = "Credenziali corrette.";
                    icona = MessageBoxIcon.Information;

                    // profilo gets the values only after a successful check; the Next handler
                    // copies them again on every OK result.
                    profilo.utente = txtLogin.Text;
                    profilo.password = txtPassword.Text;
                    profilo.usa_SPID = chkUsaSPID.Checked;
                    profilo.pin = txtPin.Text;
                    profilo.codiceSegreto = txtCodiceSegreto.Text;
                    profilo.codice_fiscale = txtCodiceFiscale.Text;
                }
                else
                {
                    msg = esito.descrizione;
                    icona = MessageBoxIcon.Error;
                }

                if (esito.esito == EsitoOperazioneEnum.OK)
                {
                    CUtility.CaronteMessageBox(msg, "Verifica credenziali", MessageBoxButtons.OK, icona);
                }
                else if (CUtility.CaronteMessageBox(msg + " \n\nVuoi comunque proseguire?\nPotrai modificarle in successivamente", "Verifica credenziali",
                                       MessageBoxButtons.YesNo, icona))
                {
                    esito.esito = EsitoOperazioneEnum.OK;
                }
            }

            return esito;

        }

        /// <summary>
        /// Ritorna CEsitoOperazione, esito 10 se è andato tutto a buon fine, le credenziali sono ok. Ritorna 30 se è errore grave.
        /// </summary>
        /// <returns></returns>
        public async Task<CEsitoOperazione> VerificaCredenziali()
        {
            // Passed to FrmProgress as the work delegate. Only login, password and PIN go to the
            // main form, with NoDelega; code fiscale and secret code are not sent.
            return await this.formRef.VerificaCredenziali(txtLogin.Text, txtPassword.Text, txtPin.Text, TipoLoginEnum.NoDelega);
        }

        #endregion

        #region Eventi specifici codici licenza
        private void cmdVediCodice_Click(object? sender, EventArgs e)
        {
            // A second click on the same button masks the box again, since the flag simply
            // alternates.
            MostraUtente = !MostraUtente;
            // The character '\0' shows the text in clear, and '*' hides it again. The boxes start
            // out with '*'.
            txtCodiceLicenza.PasswordChar = (MostraUtente ? '\0' : '*');
        }

        private void cmdVediCodiceControllo_Click(object? sender, EventArgs e)
        {
            MostraPassword = !MostraPassword;
            txtPasswordLicenza.PasswordChar = (MostraPassword ? '\0' : '*');
        }

        #endregion

        #region Eventi specifici credenziali ADE
        private void cmdShowPassword_Click(object? sender, EventArgs e)
        {
            // The three ADE eye buttons work like the licence ones: each flips only its own flag
            // and updates only its own box.
            MostraPwdAde = !MostraPwdAde;
            txtPassword.PasswordChar = (MostraPwdAde ? '\0' : '*');
        }

        private void cmdShowPin_Click(object? sender, EventArgs e)
        {
            MostraPinAde = !MostraPinAde;
            txtPin.PasswordChar = (MostraPinAde ? '\0' : '*');
        }

        private void cmdShowCodiceSegreto_Click(object? sender, EventArgs e)
        {
            this.MostraCodiceSegretoAde = !this.MostraCodiceSegretoAde;
            txtCodiceSegreto.PasswordChar = (MostraCodiceSegretoAde ? '\0' : '*');
        }
        #endregion

    }
}
