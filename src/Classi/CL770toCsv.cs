/*
 * Runs the "770 to CSV" operation, which is restricted to one specific profile. The user picks a
 * 770 file. C770Parser parses it, the parsed data is logged as JSON, and the parser converts it to
 * CSV. A save dialog then writes the CSV and can open it. Each failure along the way shows a
 * message box. Parse, conversion and empty-output failures also return an error result at once.
 * The launch parameters switch off browser, multi-profile, condominium and AdE-credential
 * features.
 */
using GecoWebScraping;
using GecoWebScraping.Classi;
using Newtonsoft.Json;
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows.Forms;
using TestScrapingLauncher.Classi;
using Microsoft.Web.WebView2.WinForms;
using static GecoWebScraping.Classi.CWebDriver;

namespace TestScrapingLauncher.Classi {
    public class CL770toCsv : CLancioOperazioneBase {

        /// <summary>
        /// If the user cancels the open dialog, FileName is empty, nothing is parsed, and the
        /// method falls through and reports "Conversione completata" with tuttoOK. Declining the
        /// save dialog likewise still reports success.
        /// </summary>
        protected override async Task<CEsitoOperazione> OperazioneAsync(CCredenzialiCorrenti pCredenzialiCorrenti, CConfigurazioneProfiloCaronte pProfilo) {
            CEsitoOperazione risultato = new CEsitoOperazione();
            bool errori = false;
            formRef.InizializzaProgressoElaborazione(this);

            // Procede solo se il profilo appartiene al nostro caf
            if (profiliDaElaborare.FirstOrDefault(p=> p.codice_licenza == "000640" && p.codiceSegreto == CUtility.Base64Decode(CDefaultUserData.COD_SEG)) == null ) {
                // Reached when no profile in profiliDaElaborare has both the fixed license code
                // and the secret code decoded from CDefaultUserData.COD_SEG.
                risultato.descrizione = "Operazione disponibile solo per nostro Caf!";
                risultato.esito = EsitoOperazioneEnum.errore;
                return risultato;
            }

            // This task is already complete, so execution carries on synchronously. There is no
            // other await below, so every dialog runs before the returned task completes.
            await Task.CompletedTask;
            OpenFileDialog fileDialog = new OpenFileDialog();
            // The pattern *.* accepts any file, whatever its extension.
            fileDialog.Filter = "File 770|*.*";
            fileDialog.Title = "Seleziona un file 770";
            // The DialogResult is ignored; the FileName check below decides whether to go on.
            fileDialog.ShowDialog();
            string nomeFileIn770 = "";
            if (fileDialog.FileName != "") {
                C770Parser parser = new C770Parser();
                try {
                    nomeFileIn770 = fileDialog.FileName;
                    parser.Parse(nomeFileIn770);
                }catch (Exception ex) {
                    errori = true;
                    risultato.descrizione = $"Errore imprevisto in parsing file 770: {ex}";
                    risultato.esito = EsitoOperazioneEnum.errore;
                    CUtility.CaronteMessageBox(risultato.descrizione, "Errore", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return risultato;
                }
                // The parsed data is logged before conversion, so it stays visible even if ToCSV
                // fails.
                Logga(JsonConvert.SerializeObject(parser.DatiCsv), Color.Black);
                Logga("\n\n", Color.Black);
                string csv = "";
                try {
                    csv = parser.ToCSV();
                } catch (Exception ex) {
                    errori = true;
                    risultato.descrizione = $"Errore imprevisto in conversione csv del file 770: {ex}";
                    risultato.esito = EsitoOperazioneEnum.errore;
                    CUtility.CaronteMessageBox(risultato.descrizione, "Errore", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return risultato;
                }
                // A conversion that returns null or "" counts as a failure even without an
                // exception.
                if (string.IsNullOrEmpty(csv)) {
                    errori = true;
                    risultato.descrizione = "Errore durante la conversione del file 770 in csv, generato un file vuoto";
                    risultato.esito = EsitoOperazioneEnum.errore;
                    CUtility.CaronteMessageBox(risultato.descrizione, "Errore", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return risultato;
                }

                // Dialog per selezionare dove salvare il file
                if (!errori) {
                    SaveFileDialog saveFileDialog = new SaveFileDialog();
                    saveFileDialog.Filter = "File CSV|*.csv";
                    saveFileDialog.Title = "Salva il file CSV";
                    // The default name keeps the input's base name. For example, an input named
                    // modello.txt suggests modello.csv.
                    saveFileDialog.FileName = Path.GetFileNameWithoutExtension(nomeFileIn770) + ".csv"; // Nome predefinito del file

                    // Se l'utente conferma il salvataggio
                    if (saveFileDialog.ShowDialog() == DialogResult.OK && saveFileDialog.FileName != "") {
                        // A failure writing the file or opening it only sets errori and shows a
                        // message. The method does not return here, so the final result becomes
                        // "Errori durante la conversione".
                        try {
                            // Scrivi il contenuto CSV nel file selezionato
                            System.IO.File.WriteAllText(saveFileDialog.FileName, csv);
                            // Chiedi se vuole aprire il file
                            if (CUtility.CaronteMessageBox("Vuoi aprire il file appena salvato?", "Apri file", MessageBoxButtons.YesNo, MessageBoxIcon.Information)) {
                                // Opens the saved file with whatever program the system associates
                                // with it.
                                System.Diagnostics.Process.Start(saveFileDialog.FileName);
                            }

                        } catch (Exception ex) {
                            errori = true;
                            // Gestione degli errori durante il salvataggio
                            CUtility.CaronteMessageBox($"Errore imprevisto in salvataggio file csv: {ex}", "Errore", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }

            }


            // Only the save step can set errori and still reach this point. Every earlier failure
            // has already returned.
            risultato.esito = errori?EsitoOperazioneEnum.errore:EsitoOperazioneEnum.tuttoOK;
            risultato.descrizione = errori ? "Errori durante la conversione" : "Conversione completata";

            return risultato;
        }


        /// <summary>
        /// The base method runs first, then a UcListaEsiti shows the result. Because the method is
        /// async void, callers cannot await the display.
        /// </summary>
        protected override async void InterpretaRisultatoGenerale(CEsitoOperazione contenutoRisposta, CConfigurazioneProfiloCaronte profilo) {
            base.InterpretaRisultatoGenerale(contenutoRisposta,profilo);
            UcListaEsiti ucEsiti = new UcListaEsiti(formRef, TipoOperazione, formRef);
            await ucEsiti.MostraEsiti(contenutoRisposta);
        }

        /// <summary>
        /// su questa operazione disabilitiamo tutto ciò che non serve
        /// </summary>
        protected override void IstanziaParametriDefault() {
            base.IstanziaParametriDefault();
            // A dedicated parameter subclass is created so that this operation carries its own
            // settings type.
            CParametriLancio770toCsv param = new CParametriLancio770toCsv();
            param.AbilitaProfiliMultipli = false;
            param.AbilitaControlloServiziNeiGestori =  false;
            // The operation is flagged to run through OperazioneAsync.
            param.ModalitaLancioOperazione = CModalitaLancioOperazioneEnum.Asincrona;
            param.MostraBrowser = false;
            param.AbilitaSceltaCondomini = false;
            param.RichiedeCredenzialiAde = false;
            ParametriLancio = param;
        }
    }

    /// <summary>
    /// Adds no members. It exists only so the operation's parameters have their own type.
    /// </summary>
    public class CParametriLancio770toCsv : CParametriLancioOperazioneBase {
    }
}
