using AutoMapper;
using AutoUpdaterDotNET;
using CodicePerDLL.Classi.Dati;
using GecoWebScraping.Classi;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Web.Configuration;
using System.Windows.Forms;
using TestScrapingLauncher.Classi.Interfacce;
using static GecoWebScraping.Classi.CLicenzaCaronte;

namespace TestScrapingLauncher.Classi
{
    /// <summary>
    /// Funzioni molto generiche che possono servire in più classi del progetto al tempo stesso NON cè bisogno di istanziare un oggetto di queata classe
    /// Si operea in static con questa classe CComuniStatiche
    /// </summary>
    public static class CComuniStatiche
    {
        public static List<T> getControlliRicorsiva<T>(Control.ControlCollection pControlli) where T : Control
        {
            var lista = new List<T>();
            foreach (Control controllo in pControlli)
            {
                if (controllo is T trovato) lista.Add(trovato);
                lista.AddRange(getControlliRicorsiva<T>(controllo.Controls));
            }
            return lista;
        }

        /// <summary>
        /// Aggiorna il titolo application di Caronte mettendo in suffisso la versione dell'application se sarà mai necessario modificare il nome dell'eseguibile
        /// basta agire su questa funzione e Caronte si aggiorna in automatico
        /// 
        /// </summary>
        /// <param name="pForm">la form che ha bisogno che il suo titolo venga aggiornato</param>
        public static void AggiornaTitoloVersioneCaronte(Form pForm)
        {
            // Without a theme the title falls back to the fixed name, so forms opened before the
            // theme loads still get a versioned title.
            if (AppCaronte.Session.tema != null)
            {
                pForm.Text = $"{AppCaronte.Session.tema.titolo} (Versione {Application.ProductVersion})";
            }
            else {
                pForm.Text = $"Caronte (Versione {Application.ProductVersion})";
            }

            // When started directly rather than from the launcher, the CRM base URL is appended so
            // the title shows which server is in use.
            if (!AppCaronte.Session.EseguitoDaLauncher)
            {
                pForm.Text += " " + AppCaronte.Session.GestoreComunicazioni.urlBaseCrmTMaxLab;
            }
        }


        /// <summary>
        /// Gestisce controllo aggiornmaneti applicativo
        /// </summary>
        public static void ControllaNuovaVersioneDisponibile()
        {
            try
            {
                string percorsoSettings = Path.Combine(CUtility.GetPercorsoCartellaUtenteWindows(), "autoupdaterNet_settings.json");

                // Here the theme is read without a null check, unlike the title method, so it must
                // be loaded before this call.
                AutoUpdater.AppTitle = AppCaronte.Session.tema.titolo;
                AutoUpdater.PersistenceProvider = new JsonFilePersistenceProvider(percorsoSettings);
                // Synchronous mode makes Start block until the check is done, so the update dialog
                // appears before the rest of startup continues.
                AutoUpdater.Synchronous = true;
                string urlAutoUpdater = AppCaronte.Session.tema.url_autoupdater;

                // An empty update URL in the theme turns off update checks for that theme.
                if (string.IsNullOrEmpty(urlAutoUpdater))
                {
                    return;
                }

                // The exit handler is attached once, before the blocking Start; only network
                // errors are caught here, and any other exception reaches the caller.
                AutoUpdater.ApplicationExitEvent -= AutoUpdater_ApplicationExitEvent;
                AutoUpdater.ApplicationExitEvent += AutoUpdater_ApplicationExitEvent;
                AutoUpdater.Start(urlAutoUpdater);
            }
            catch (System.Net.WebException e)
            {
                CUtility.CaronteMessageBox("Errore durante il controllo della nuova versione: " + e.Message, "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private static void AutoUpdater_ApplicationExitEvent()
        {

            // The two second pause gives the update installer time to start before the application
            // closes.
            System.Threading.Thread.Sleep(2000);
            Application.Exit();
        }

        /// <summary>
        /// Metodo per convertire da versioni prec alla 2.1.0.14 dove è stato implementato LiteDB e non direttamente un file di configurazione JSON
        /// </summary>
        /// <returns></returns>
        public static CEsitoOperazione MigrazioneDaVersioneJSON()
        {
            CEsitoOperazione esitoOperazione = new CEsitoOperazione(EsitoOperazioneEnum.OK);

            // The prompt is shown only when the old JSON file exists; if the user says no the file
            // stays and the result is still OK, so the question comes back on the next start.
            if (System.IO.File.Exists(AppSettings<CConfigurazione>.PercorsoFileConfigurazione) &&
                CUtility.CaronteMessageBox("Aggiornamento database di configurazione, E' stata rilevata una versione precedente del database di configurazione di Caronte, adesso verrà convertita nella nuova versione. " +
                "Si desidera procedere alla conversione dati?\n\r PS: il file di configurazione precedente sarà comunque sottoposto a backup.",
                    "Migrazione dati per versione 2.1.0.14", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation))
            {
                try
                {
                    AppCaronte.Session.settings = AppSettings<CConfigurazione>.Load();
                    // Migrated settings are set to wait for the DOM instead of the completed
                    // event.
                    AppCaronte.Session.settings.usaAttesaDOMInveceDiCompleted = true;

                    // The settings are saved into the database before the old file is copied and
                    // deleted, so an error in saving leaves the JSON file where it was.
                    SalvaConfigurazione();


                    // The timestamp makes each backup name unique, for example
                    // configurazione_20240131154502.json, so earlier backups are never
                    // overwritten.
                    string nomeFile = $"configurazione_{DateTime.Now.ToString("yyyyMMddHHmmss")}.json";
                    string percorso = Path.Combine(CUtility.GetPercorsoCartellaUtenteWindows(), "OldConfig");

                    if (!Directory.Exists(percorso))
                    {
                        Directory.CreateDirectory(percorso);
                    }

                    string percorsoCompleto = Path.Combine(percorso, nomeFile);
                    System.IO.File.Copy(AppSettings<CConfigurazione>.PercorsoFileConfigurazione, percorsoCompleto, true);
                    // The original is deleted only after the copy succeeds; this is what stops the
                    // migration from running again.
                    System.IO.File.Delete(AppSettings<CConfigurazione>.PercorsoFileConfigurazione);
                }
                catch (Exception e)
                {
                    esitoOperazione.esito = EsitoOperazioneEnum.KO;
                    esitoOperazione.descrizione = $"Errore imprevisto durante MigrazioneDaVersioneJSON: {e}";
                }

            }

            return esitoOperazione;
        }

        public static void SalvaConfigurazione()
        {
            // Outside debug mode the browser is always saved as hidden, whatever the user
            // selected.
            if (!CIstanzaScraping.modalitaDebug)
            {
                AppCaronte.Session.settings.mostra_browser = false;
            }
            //salvataggio da parte dellinterruttore
            Classi.CLiteDB.SalvaConfigurazioneNelDB(AppCaronte.Session.settings);
        }

        /// <summary>
        ///  Poco elegante ma aperto solo dalal form start dove scrivo Exit con la tastiera
        /// </summary>
        /// <param name="pCancellationTokenSource"></param>
        public static void TerminaApplicazioneEThreads(System.Threading.CancellationTokenSource pCancellationTokenSource)
        {
            if (pCancellationTokenSource != null)
            {
                pCancellationTokenSource.Cancel();
            }

            // The flag is set before Environment.Exit so code that checks it during shutdown
            // treats the stop as deliberate.
            CIstanzaScraping.applicazioneInChiusura = true;

            Environment.Exit(Environment.ExitCode);

        }

        /// <summary>
        /// Eventuale richiesta di ordine (non passa da form ordini già per presa visione di essersi accordati via mail)
        /// </summary>
        /// <returns></returns>
        public static async Task<CEsitoOperazione> RichiediAttivazioneServiziTramiteOrdine(IFrmPrincipale pFormPrincipale, object pPadre, CConfigurazioneProfiloCaronte pProfilo, OperazioniDisponibiliEnum pOperazione,
            bool pForzaRichiesta = false, List<CSoggettoFiscale> pSoggettiFiscali = null)
        {
            // The result is always a new default outcome; the purchase calls' results are not
            // read, and pPadre, pForzaRichiesta and pSoggettiFiscali are ignored.
            var esitoGenerale = new CEsitoOperazione();
            if (pProfilo != null)
            {
                await pFormPrincipale.AcquistaOperazioni(pProfilo, pOperazione);
            }
            else {
                await pFormPrincipale.AcquistaOperazioni(pOperazione);
            }

            return esitoGenerale;
        }

        public static Image getIconaDaEsitoSoggetto(CEsitoSoggetto pEsitoSoggetto, int pLarghezza = 16, int pAltezza = 16)
        {
            // Each call returns a new Bitmap that the caller owns, scaled from a resource bitmap
            // that is disposed here; not-defined and unknown outcomes give no icon.
            switch (pEsitoSoggetto.esito)
            {
                case EsitoOperazioneEnum.nonDefinito:
                    return null;
                case EsitoOperazioneEnum.OK:
                    using (Bitmap icona = Properties.Resources.icons8_ok_30) return new Bitmap(icona, new Size(pLarghezza, pAltezza));
                case EsitoOperazioneEnum.Avviso:
                    using (Bitmap icona = Properties.Resources.icons8_warning_64) return new Bitmap(icona, new Size(pLarghezza, pAltezza));
                case EsitoOperazioneEnum.KO:
                    using (Bitmap icona = Properties.Resources.icons8_error_32) return new Bitmap(icona, new Size(pLarghezza, pAltezza));
                default:
                    return null;
            }
        }

        /// <summary>
        /// Apri una finestra rapida solo di presentazione
        /// </summary>
        /// <param name="pUrl">L'url da cui prendere i dati</param>
        /// <param name="pFormPrincipale"></param>
        /// <param name="pFormPadre"></param>
        /// <param name="pOperazione"></param>
        public static async void ApriUrlVideoDemo(string pUrl, IFrmPrincipale pFormPrincipale, object pFormPadre, OperazioniDisponibiliEnum pOperazione, CConfigurazioneProfiloCaronte pProfilo)
        {

            var ucNotizie = new UcNotizie(pFormPrincipale, OperazioniDisponibiliEnum.nonDefinito, pFormPadre);
            await ucNotizie.MostraForm(pUrl, pProfilo, pOperazione, true);
        }

        /// <summary>
        /// Apri una finestra dove si carica la specifica notizia
        /// </summary>
        /// <param name="pUrl">L'url da cui prendere i dati</param>
        /// <param name="pFormPrincipale"></param>
        /// <param name="pFormPadre"></param>
        public static async void ApriUrlNotizia(string pUrl, IFrmPrincipale pFormPrincipale, object pFormPadre)
        {

            var ucNotizie = new UcNotizie(pFormPrincipale, OperazioniDisponibiliEnum.nonDefinito, pFormPadre);
            ucNotizie.NascondiChiudi = true;
            await ucNotizie.MostraForm(pUrl, null, OperazioniDisponibiliEnum.nonDefinito, false);
        }


        /// <summary>
        /// Trova tutti i duplicati di codici fiscali e partite iva all'interno dei profili
        /// Il risultato è una lista di oggetti soggettifiscali duplicati di tutti i profili, se non ce nesono
        /// lalista è vuota
        /// </summary>
        /// <returns></returns>
        public static List<CSoggettoFiscale> TrovaDuplicati()
        {
            List<CSoggettoFiscale> soggettiElaborati = new List<CSoggettoFiscale>();

            foreach (CConfigurazioneProfiloCaronte profilo in AppCaronte.Session.settings.lstProfili)
            {
                // For each entry whose tax code appears more than once, the most recently sent
                // entry is kept and each of the others is returned once.
                foreach (CSoggettoFiscale duplicato in profilo.listaCondominiAmministrati.Where(x => profilo.listaCondominiAmministrati.Count(y => y.cf_piva == x.cf_piva ) > 1).ToList())
                {
                    // Ordering by last CRM send date descending puts the most recent entry first.
                    CSoggettoFiscale condomino = profilo.listaCondominiAmministrati.Where(x => x.cf_piva == duplicato.cf_piva).OrderByDescending(x => x.dataora_ultimo_invio_crm).FirstOrDefault();

                    if (condomino != duplicato) {
                        soggettiElaborati.Add(duplicato);
                    }
                }
            }
            return soggettiElaborati;
        }
    }
}
