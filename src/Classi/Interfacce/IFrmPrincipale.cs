/*
 * Describes the main window as operations and screens use it. It covers enabling controls,
 * logging, progress reporting, the spinner and the browser window, plus a shared cancellation
 * source and async actions for licenses, configuration, credentials and crm sends.
 * CLAssociaSDIVerifica starts its progress through InizializzaProgressoElaborazione. It also
 * passes FinestraBrowser to its manager, so the browser form has to be set before such an
 * operation runs.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using GecoWebScraping;
using GecoWebScraping.Classi;
using TestScrapingLauncher.Classi;
using TestScrapingLauncher.Forms.Controlli;

namespace TestScrapingLauncher.Classi.Interfacce
{
    /// <summary>
    /// The main window as the operations and the screens see it; implemented by FrmIniziale.
    /// </summary>
    public interface IFrmPrincipale
    {
        CGestoreUserControl GestoreUserControl { get; }
        FrmEdge FinestraBrowser { get; set; }
        RadPanel RenderingZone { get; }
        string UltimoNomeProfiloScelto { get; set; }
        /// <summary>
        /// Settable, so the window can hold a new source after a previous one has been cancelled.
        /// </summary>
        CancellationTokenSource cancellationTokenSource { get; set; }
        void AbilitaDisabilitaComandiInterfaccia(bool pAbilita);
        void AbilitaDisabilitaComandoInterrompi(bool pAbilita);
        /// <summary>
        /// pForza defaults to false.
        /// </summary>
        void AbilitaDisabilitaControlliInBaseAProfili(bool pAbilita, bool pForza = false);
        void AbilitaDisabilitaMostraBrowserInBaseAProfilo(CConfigurazioneProfiloCaronte pProfilo, bool pAbilitaDisabilita);
        void AbilitaDisabilitaPanelLog(bool pAbilitaDisabilita);
        /// <summary>
        /// Two overloads, one without a profile and one with an explicit profile. Both take the
        /// operation to preselect and report the outcome as a bool.
        /// </summary>
        Task<bool> AcquistaOperazioni(OperazioniDisponibiliEnum pOperazioneDaPreselezionare);
        Task<bool> AcquistaOperazioni(CConfigurazioneProfiloCaronte profilo, OperazioniDisponibiliEnum pOperazioneDaPreselezionare);
        /// <summary>
        /// By default, checks whether any profile exists.
        /// </summary>
        Task<CEsitoOperazione> CaricaConfigurazione(bool pVerificaSeEsistonoProfili = true);
        void DoEvents();
        Task<CEsitoOperazione> EstraiCondominiEAggiornaDati(CConfigurazioneProfiloCaronte profilo, IProgress<CProgressoElaborazione> pProgress);
        (RadSvgImage IconaOperazione, string NomeOperazione) GetIconaNomeOperazione(OperazioniDisponibiliEnum pOperazione);
        Form getForm();
        /// <summary>
        /// Overloads take either a running operation or just a display name.
        /// </summary>
        void InizializzaProgressoElaborazione(CLancioOperazioneBase pOperazione);
        void InizializzaProgressoElaborazione(string pNomeOperazione);
        Task<CEsitoOperazione> InviaSoggettiACrm(CConfigurazioneProfiloCaronte profilo, IProgress<CProgressoElaborazione> progress = null);
        void Logga(string pTesto, Color pColore);
        Task MostraBrowser(string pUrl = "");
        void MostraNascondiSpinner(bool pMostra, string pTesto = "");
        /// <summary>
        /// The default format has two placeholders, {0} and {1}. dettaglioTenuta is optional and
        /// defaults to empty.
        /// </summary>
        void NotificaProgressoElaborazione(int pPercentualeAvanzamento, int pElemento, int pTotaleElementi, string logMessageFormat = "Elaborati {0} di {1}", string dettaglioTenuta = "");
        void ResettaProgressoElaborazione();
        Task<bool> RicaricaDatiLicenze(bool pMessaggiConferma = true);
        void SvuotaLog();
        /// <summary>
        /// By default the login is non-SPID and the password expiry is not determined.
        /// </summary>
        Task<CEsitoOperazione> VerificaCredenziali(string pUtente, string pPassword, string pPin, TipoLoginEnum pTipoLogin = TipoLoginEnum.nessunoSpid, bool pDeterminaScadenzaPwd = false);
        /// <summary>
        /// The folder name defaults to empty.
        /// </summary>
        Task<bool> VerificaEInizializzaPreLancio(CConfigurazioneProfiloCaronte profilo, string pFolderName = "");
        /// <summary>
        /// Same names as Form's own layout methods, so an implementing form provides them through
        /// its base class and callers can batch layout changes.
        /// </summary>
        void SuspendLayout();
        void ResumeLayout();
        bool ControllaLoginBackendEffettuato();
        /// <summary>
        /// The data argument is untyped, so what it holds depends on the operation passed.
        /// </summary>
        void StartThread(OperazioniDisponibiliEnum pOperazione, object pDato, CConfigurazioneProfiloCaronte pProfilo);
        CDatiConnessioneCaronte DatiConnessioneCaronte { get; }
    }
}
