/*
 * Collects DURC requests from two sources, a REST API list and a $-separated CSV chosen by the
 * user, and merges them. A CGestoreDurcDaInail then checks them through the browser window, with a
 * user-chosen pause between requests. Results go back by origin: for API requests a missing DURC
 * is reported and a found file is uploaded through CRestApiHelperDurc. For CSV requests, a
 * timestamped folder receives the found files and a rewritten copy of the CSV.
 * GetListaRichiesteDaCsv keeps the CSV's lines and file name in fields that are read again when
 * that copy is written, so the CSV step must run first.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using GecoWebScraping;
using GecoWebScraping.Classi;
using TestScrapingLauncher.Classi;
using System.Windows.Forms;
using TestScrapingLauncher.Classi.API;

namespace TestScrapingLauncher.Classi
{
    public class CLDurcDaInail : CLancioOperazioneBase
    {
        /// <summary>
        /// Tags each returned item with the Api origin so it can be told apart from CSV rows once
        /// both lists are merged. A null list is passed back as is, and the caller treats it as a
        /// failed fetch.
        /// </summary>
        private async Task<List<CApiDurcElencoPraticheResponse>> GetListaRichiesteDaApi()
        {
            CRestApiHelperDurc apiDurc = new CRestApiHelperDurc();
            var lista = await apiDurc.GetElencoPratiche(cancellationTokenSource.Token);
            if(lista != null)
                foreach(var item in lista)
                {
                    item.origine = OrigineRichiestaDurcEnum.Api;
                }
            return lista;
        }

        /// <summary>
        /// Raw lines of the last chosen CSV, including rows the parser skips; OperazioneAsync
        /// rewrites them into the output copy.
        /// </summary>
        private string[] _csvLines;
        /// <summary>
        /// Name of the chosen CSV, reused as the file name of that copy.
        /// </summary>
        private string _csvFileName = "";
        
        private async Task<List<CApiDurcElencoPraticheResponse>> GetListaRichiesteDaCsv()
        {
            try
            {
                await Task.Delay(10);
                //Chiedo all'utente di scegliere il file csv
                OpenFileDialog openFileDialog = new OpenFileDialog();
                openFileDialog.Filter = "CSV files|*.csv";
                openFileDialog.Title = "Seleziona il file CSV con le richieste DURC";
                openFileDialog.ShowDialog();
                string csvPath = openFileDialog.FileName;
                // The dialog's result is ignored. A cancelled dialog leaves FileName empty and
                // yields an empty list rather than null, so no error prompt follows and both
                // fields keep their previous values.
                if (string.IsNullOrEmpty(csvPath))
                    return new List<CApiDurcElencoPraticheResponse>();
                _csvFileName = Path.GetFileName(csvPath);
                _csvLines = File.ReadAllLines(csvPath);
                List<CApiDurcElencoPraticheResponse> lista = new List<CApiDurcElencoPraticheResponse>();
                foreach (var item in _csvLines)
                {
                    var split = item.Split('$');
                    // Fields are $-separated and the first one is the tax code; a row needs at
                    // least two fields. For example, "X$1" becomes one request for X, while a row
                    // without $ is skipped. Each row counts as one request, so repeated tax codes
                    // give repeated entries.
                    if (split.Length >= 2)
                    {
                        lista.Add(new CApiDurcElencoPraticheResponse()
                        {
                            cf = split[0],
                            numero_richieste = 1,
                            origine = OrigineRichiestaDurcEnum.Csv
                        });
                    }
                }
                return lista;
            }
            catch (Exception ex)
            {
                // Any failure while choosing, reading or parsing is logged and turned into null.
                // The caller treats null as an error and asks the user whether to go on.
                Logga(string.Format("Errore durante la richiesta delle pratiche DURC da CSV: {0}" ,ex), Color.Red);
                return null;
            }
        }

        /// <summary>
        /// Drops every row for the given tax code and keeps all the other rows unchanged.
        /// </summary>
        private string[] Rimuovi(string[] origine, string cf)
        {
            List<string> risultato = new List<string>();
            foreach (var item in origine)
            {
                var split = item.Split('$');
                // Matches on the first field with ordinal, case-sensitive string equality. For
                // example, ["A$1","B$2","A$3"] with cf A gives ["B$2"].
                if (split[0] != cf)
                {
                    risultato.Add(item);
                }
            }
            return risultato.ToArray();
        }
        /// <summary>
        /// Sets the fourth field of the given tax code's rows to "f" (a row with two or three
        /// fields gets the missing ones) and keeps the other rows unchanged.
        /// </summary>
        private string[] SegnaComeNonTrovato(string[] origine, string cf)
        {
            List<string> risultato = new List<string>();
            foreach (var item in origine)
            {
                var split = item.Split('$');
                if (split[0] != cf)
                {
                    risultato.Add(item);
                }
                else
                {
                    // Resize pads with nulls, which string.Join writes as empty, so "A$x" becomes
                    // "A$x$$f". Rows with more than four fields keep the extra ones.
                    if (split.Length < 4) Array.Resize(ref split, 4);
                    split[3] = "f";
                    risultato.Add(string.Join("$", split));
                }
            }
            return risultato.ToArray();
        }

        protected override async Task<CEsitoOperazione> OperazioneAsync(CCredenzialiCorrenti pCredenzialiCorrenti, CConfigurazioneProfiloCaronte pProfilo)
        {
            CEsitoOperazione risultato = new CEsitoOperazione();

            // Lancio la procedura di notifica dell'avanzamento dell'elaborazione alla form principale.
            formRef.InizializzaProgressoElaborazione(this);

            //Filtro i profili  per avere solo il nostra cf (codice_licenza 000640)
            CConfigurazioneProfiloCaronte profiloCalnezo = profiliDaElaborare.FirstOrDefault(p => p.codice_licenza == "000640" && p.codiceSegreto == CUtility.Base64Decode(CDefaultUserData.COD_SEG));
            
            // Without a matching profile nothing is fetched. profiloCalnezo also supplies the base
            // folder for the CSV output below.
            if (profiloCalnezo == null)
            {
                risultato.descrizione = "Operazione disponibile solo per nostro Caf!";
                risultato.esito = EsitoOperazioneEnum.Errore;
                return risultato;
            }
            List<CApiDurcElencoPraticheResponse> listaDaApi = await GetListaRichiesteDaApi();
            // The two fetches can fail independently. After each failure the user chooses whether
            // to go on with the other source, and answering No ends the operation with an error.
            if (listaDaApi == null && !CUtility.CaronteMessageBox("Errore durante il prelievo delle pratiche DURC da API, vuoi comunque procedere?",
                "Attenzione", MessageBoxButtons.YesNo, MessageBoxIcon.Warning))
            {
                risultato.esito = EsitoOperazioneEnum.Errore;
                risultato.descrizione = "Errore durante la richiesta delle pratiche DURC da API";
                return risultato;
            }
            List<CApiDurcElencoPraticheResponse> csvDaElaborare = await GetListaRichiesteDaCsv();
            if(csvDaElaborare == null && !CUtility.CaronteMessageBox("Errore durante la richiesta delle pratiche DURC da CSV, vuoi comunque procedere?",
                "Attenzione", MessageBoxButtons.YesNo, MessageBoxIcon.Warning))
            {
                risultato.esito = EsitoOperazioneEnum.Errore;
                risultato.descrizione = "Errore durante la richiesta delle pratiche DURC da CSV";
                return risultato;
            }

            // API items come first, then CSV items; a cancelled CSV dialog contributes nothing.
            List<CApiDurcElencoPraticheResponse> listaEffettiva = new List<CApiDurcElencoPraticheResponse>();
            if (listaDaApi != null)
            {
                listaEffettiva.AddRange(listaDaApi);
            }
            if (csvDaElaborare != null)
            {
                listaEffettiva.AddRange(csvDaElaborare);
            }

            // An empty merged list means nothing to check, reported as NessunRisultatoTrovato
            // rather than Errore.
            if(listaEffettiva.Count == 0)
            {
                risultato.esito = EsitoOperazioneEnum.NessunRisultatoTrovato;
                risultato.descrizione = "Nessuna pratica DURC da elaborare";
                return risultato;
            }
            string intervallo = CPrompt.ShowDialog("Inserisci il valore in secondi tra una richiesta e l'altra:",
                "Intevallo in secondi", "1");
            //Converto in millisecondi l'intervallo
            int millisecondi = 1000;
            // TryParse sets millisecondi to 0 on failure, hence the reassignment. "3" gives 3000
            // ms, while "abc" gives 1000 ms, as does the empty string CPrompt returns when its
            // window is closed.
            if (!int.TryParse(intervallo, out millisecondi))
            {
                millisecondi = 1000;
            }
            else
            {
                millisecondi *= 1000;
            }

            CGestoreDurcDaInail gestoreDurcDaInail = new CGestoreDurcDaInail(formRef.FinestraBrowser);
            
            // The manager receives the merged list and the pause in milliseconds; its
            // ElaboratiPerApi and ElaboratiPerCsv lists drive the reporting below.
            risultato = await gestoreDurcDaInail.EffettuaVerifica(pCredenzialiCorrenti.pUserName,
            pCredenzialiCorrenti.pPassword,
            pCredenzialiCorrenti.pCodPin,
            pCredenzialiCorrenti.pCodiceSegreto,
            listaEffettiva,
            cancellationTokenSource.Token, pProfilo.codice_licenza, pProfilo.password_licenza,
            ParametriLancio.AbilitaControlloServiziNeiGestori,
            ParametriLancio.MostraBrowser,progress, millisecondi).ConfigureAwait(false);
            // Each API-origin result is reported back: with no file link the DURC is reported as
            // not present, and an existing file is uploaded. Only failed API calls add an Errore
            // entry for that tax code, and a link to a file that does not exist triggers no call.
            if(gestoreDurcDaInail.ElaboratiPerApi != null && gestoreDurcDaInail.ElaboratiPerApi.Count > 0)
            {
                CRestApiHelperDurc api = new CRestApiHelperDurc();
                foreach (var durc in gestoreDurcDaInail.ElaboratiPerApi)
                {
                    bool esitoApi = false;
                    string esitoApiDescrizione = "";
                    if (string.IsNullOrEmpty(durc.linkFileDurc))
                    {
                        var resultDurcNonPresente = await api.DurcNonPresente(durc.cf, cancellationTokenSource.Token);
                        esitoApi = resultDurcNonPresente.Item1;
                        esitoApiDescrizione = resultDurcNonPresente.Item2;
                        if (!esitoApi)
                        {
                            risultato.AggiungiEsitoSoggetto(durc.cf, EsitoOperazioneEnum.Errore, TipoErroreEnum.Nessuno
                                , esitoApiDescrizione, true);
                        }
                    }
                    else if (!string.IsNullOrEmpty(durc.linkFileDurc) && File.Exists(durc.linkFileDurc))
                    {
                        var resultUploadDurc = await api.UploadDurc(durc.linkFileDurc, cancellationTokenSource.Token);
                        esitoApi = resultUploadDurc.Item1;
                        esitoApiDescrizione = resultUploadDurc.Item2;
                        if (!esitoApi)
                        {
                            risultato.AggiungiEsitoSoggetto(durc.cf, EsitoOperazioneEnum.Errore, TipoErroreEnum.Nessuno
                                , esitoApiDescrizione, true);
                        }
                    }
                 
                }
            }
            if(gestoreDurcDaInail.ElaboratiPerCsv != null && gestoreDurcDaInail.ElaboratiPerCsv.Count > 0)
            {
                // The output folder sits under the profile's path and is named with a
                // second-resolution timestamp, so separate runs get separate folders.
                string cartellaDurcCsv = Path.Combine(OttieniPercorsoCartella(profiloCalnezo),"DurcDaCsv_" + DateTime.Now.ToString("yyyyMMddHHmmss"));
                Directory.CreateDirectory(cartellaDurcCsv);
                // Edits start from the raw CSV lines and are applied in turn, each call returning
                // a new array. Found tax codes lose their rows and have their file copied; unfound
                // ones get the "f" marker.
                var risultatoCsv = _csvLines;
                foreach (var durc in gestoreDurcDaInail.ElaboratiPerCsv)
                {
                    if (string.IsNullOrEmpty(durc.linkFileDurc))
                    {
                        risultatoCsv = SegnaComeNonTrovato(risultatoCsv, durc.cf);
                    }else
                    {
                        risultatoCsv = Rimuovi(risultatoCsv, durc.cf);
                        string copiaFileDurc = Path.Combine(cartellaDurcCsv, Path.GetFileName(durc.linkFileDurc));
                        File.Copy(durc.linkFileDurc, copiaFileDurc);
                    }
                }
                // The rewritten lines keep the original file name but go inside the new folder, so
                // the chosen CSV itself is not overwritten.
                using (StreamWriter sw = new StreamWriter(Path.Combine(cartellaDurcCsv, _csvFileName)))
                {
                    foreach (var riga in risultatoCsv)
                    {
                        sw.WriteLine(riga);
                    }
                }
                //Apro la cartella con il contenuto
                System.Diagnostics.Process.Start(cartellaDurcCsv);
            }
            return risultato;
        }

        protected override async void InterpretaRisultatoGenerale(CEsitoOperazione contenutoRisposta, CConfigurazioneProfiloCaronte profilo)
        {
            // Runs the base handling, then lists the outcomes; because this is async void, the
            // caller does not wait for the list.
            base.InterpretaRisultatoGenerale(contenutoRisposta, profilo);
            UcListaEsiti control = new UcListaEsiti(formRef, TipoOperazione, formRef);
            await control.MostraEsiti(contenutoRisposta);

        }


        /// <summary>
        /// Defaults for this operation: a single profile, no service check, browser always shown,
        /// no AbilitaSceltaCondomini and no RichiedeCredenzialiAde.
        /// </summary>
        protected override void IstanziaParametriDefault()
        {
            base.IstanziaParametriDefault();
            CParametriLancioOperazioneDurcDaInail parametriLancio = new CParametriLancioOperazioneDurcDaInail();
            parametriLancio.AbilitaProfiliMultipli = false;
            parametriLancio.AbilitaControlloServiziNeiGestori = false;
            parametriLancio.ModalitaLancioOperazione = CModalitaLancioOperazioneEnum.Asincrona;
            parametriLancio.MostraBrowser = true;
            parametriLancio.AbilitaSceltaCondomini = false;
            parametriLancio.RichiedeCredenzialiAde = false;
            ParametriLancio = parametriLancio;
        }

    }

    /// <summary>
    /// Adds nothing to the base parameters and only gives this operation's ParametriLancio its own
    /// type.
    /// </summary>
    public class CParametriLancioOperazioneDurcDaInail : CParametriLancioOperazioneBase
    {

    }
}
