/*
 * Runs as a single-profile asynchronous operation. OttieniParametriAggiuntivi asks for the
 * telematic file and whether to also check cadastral data, then returns the path in
 * FileTelematico, which OperazioneAsync reads from parametriLancioAggiuntivi.FileTelematico.
 * OperazioneAsync parses the file with C770Parser, builds one CCondominio per distinct fiscal
 * code, writes them to a semicolon-separated CSV in the profile folder and, if asked, runs the
 * cadastral check through the embedded browser. Per-subject outcomes are collected in the returned
 * outcome and listed by InterpretaRisultatoGenerale in a UcListaEsiti control.
 */
using CodicePerDLL.Classi.Dati.ImportDati;
using GecoWebScraping.Classi;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace TestScrapingLauncher.Classi.Operazioni
{
    /// <summary>
    /// Reads a telematic file of extraordinary works and writes, in the profile folder, the file
    /// that imports its condominiums into the Geco management software: one row per fiscal code of
    /// the file, completed with the data of that subject in the profile.
    /// </summary>
    public class CLImportDatiGeco : CLancioOperazioneBase
    {
        protected override async Task<CRispostaParametriLancio> OttieniParametriAggiuntivi()
        {
            await Task.CompletedTask;
            OpenFileDialog fileDialog = new OpenFileDialog();
            fileDialog.Filter = "File telematico|*.*";
            fileDialog.Title = "Seleziona il file telematico lavori straordinari";
            // A cancelled dialog cancels the launch.
            if (fileDialog.ShowDialog() != DialogResult.OK || fileDialog.FileName == "")
            {
                return null;
            }
            // The answer is stored in the launch parameters before returning, so it is in place
            // when OperazioneAsync reads Opzioni.EffettuaVerificaCatasto.
            GetParametriLancio<CParametriLancioImportDatiGeco>().Opzioni.EffettuaVerificaCatasto = CUtility.CaronteMessageBox("Effettuare anche la verifica dei dati catastali dei condomini?", NomeOperazione, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            return new CRispostaParametriLancio() { FileTelematico = fileDialog.FileName };
        }

        protected override async Task<CEsitoOperazione> OperazioneAsync(CCredenzialiCorrenti pCredenzialiCorrenti, CConfigurazioneProfiloCaronte pProfilo)
        {
            // Starts as OK with the operation name as description; later steps either replace the
            // description or lower the esito.
            CEsitoOperazione risultato = new CEsitoOperazione(EsitoOperazioneEnum.OK, TipoErroreEnum.Nessuno, NomeOperazione);
            formRef.InizializzaProgressoElaborazione(this);
            CParametriLancioImportDatiGeco parametri = GetParametriLancio<CParametriLancioImportDatiGeco>();
            string fileTelematico = parametriLancioAggiuntivi.FileTelematico;

            C770Parser parser = new C770Parser();
            try
            {
                parser.Parse(fileTelematico);
            }
            catch (Exception ex)
            {
                // A parse failure ends the operation with an error, and no CSV is written.
                return risultato.AssegnaEsito(EsitoOperazioneEnum.Errore, TipoErroreEnum.NonDefinito, $"Errore nella lettura del file telematico {fileTelematico}: {ex.Message}");
            }

            // Same Geco row as the profile's "export per Geco" (UcProfilo).
            List<CCondominio> condomini = new List<CCondominio>();
            // Distinct keeps one row per fiscal code even when the file repeats it: rows with
            // codes A, A and B give two condominiums. Empty codes pass only when
            // ImportaAncheAnaConCFVuoto is set, and then only once because of Distinct.
            foreach (string cf in parser.DatiCsv.Select(r => r["CodiceFiscale"]).Distinct().Where(cf => cf != "" || parametri.Opzioni.ImportaAncheAnaConCFVuoto))
            {
                // With no match in the profile, soggetto is null; PerGeco still gets the code, and
                // the subject's outcome says it was imported without personal data.
                CSoggettoFiscale soggetto = pProfilo.listaCondominiAmministrati.FirstOrDefault(s => s.cf_piva == cf);
                condomini.Add(CCondominio.PerGeco(cf, soggetto, pProfilo.ragsoc_amm));
                risultato.AggiungiEsitoSoggetto(cf, EsitoOperazioneEnum.OK, TipoErroreEnum.Nessuno, soggetto != null ? $"Importato {soggetto.nome}" : $"Importato senza dati anagrafici: soggetto non presente nel profilo {pProfilo.nome}", true);
            }

            // The candidate path is the telematic file's name plus _Geco.csv in the profile
            // folder; the name returned by getNextFileName is the one written and reported.
            string percorsoFile = CUtility.getNextFileName(Path.Combine(OttieniPercorsoCartella(pProfilo), Path.GetFileNameWithoutExtension(fileTelematico) + "_Geco.csv"));
            CEsitoOperazione esitoCsv = CGeneratoreCsvImportGeco.GeneraCsvPerGeco(condomini, percorsoFile, ";");
            if (!esitoCsv.IsOk)
            {
                // A CSV failure returns that outcome instead of risultato, which drops the
                // per-subject entries collected above and skips the cadastral check.
                return esitoCsv;
            }
            risultato.descrizione = $"Creato il file di importazione per Geco {percorsoFile} con {condomini.Count} condomini";
            Logga(risultato.descrizione, Color.Green);

            // The check runs only after the CSV is written, with the current credentials and the
            // codes of the same condominiums.
            if (parametri.Opzioni.EffettuaVerificaCatasto)
            {
                CEsitoOperazione esitoCatasto = await new CGestoreDatiCatastali(formRef.FinestraBrowser).EffettuaVerifica(pCredenzialiCorrenti.pUserName, pCredenzialiCorrenti.pPassword, pCredenzialiCorrenti.pCodPin, pCredenzialiCorrenti.pCodiceSegreto,
                    condomini.Select(c => new CDatiCatastali_Richiesta(c.codice, c.c_fisc)).ToList(), cancellationTokenSource.Token,
                    pProfilo.codice_licenza, pProfilo.password_licenza, parametri.AbilitaControlloServiziNeiGestori, parametri.MostraBrowser, progress);
                // Each cadastral per-subject outcome is added to risultato, so a fiscal code can
                // appear twice: once for the import and once for the check.
                esitoCatasto.listaEsitiSoggetti.ForEach(risultato.AggiungiEsitoSoggetto);
                if (!esitoCatasto.IsOk)
                {
                    // A failed check only lowers the overall result to a warning, because the file
                    // has already been produced.
                    risultato.esito = EsitoOperazioneEnum.Avviso;
                }
            }
            return risultato;
        }

        protected override async void InterpretaRisultatoGenerale(CEsitoOperazione contenutoRisposta, CConfigurazioneProfiloCaronte profilo)
        {
            // The base handling runs first; then the per-subject outcomes are listed in a
            // UcListaEsiti that gets this form as both main form and parent.
            base.InterpretaRisultatoGenerale(contenutoRisposta, profilo);
            UcListaEsiti uc_form = new UcListaEsiti(this.formRef, this.TipoOperazione, this.formRef);
            await uc_form.MostraEsiti(contenutoRisposta);
        }

        protected override void IstanziaParametriDefault()
        {
            base.IstanziaParametriDefault();

            // One profile, no subject choice: the subjects come from the file.
            this.ParametriLancio = new CParametriLancioImportDatiGeco() { ProduceFiles = true, AbilitaProfiliMultipli = false, AbilitaSceltaCondomini = false, RichiedeCredenzialiAde = false, ModalitaLancioOperazione = CModalitaLancioOperazioneEnum.Asincrona, MostraBrowser = settings.mostra_browser };
        }
    }

    public class CParametriLancioImportDatiGeco : CParametriLancioOperazioneBase
    {
        /// <summary>
        /// Created with the object, so OttieniParametriAggiuntivi can set EffettuaVerificaCatasto
        /// without a null check.
        /// </summary>
        public COpzioniImportDatiCLPC Opzioni { get; set; } = new COpzioniImportDatiCLPC();
    }
}
