using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace GecoWebScraping.Classi
{
    public static class CUtility
    {
        #region Messaggi

        /// <summary>
        /// Mostra un messaggio e restituisce true se l'utente ha risposto OK o Sì.
        /// Con pTimeout (millisecondi) maggiore di zero il messaggio si chiude da solo e restituisce false.
        /// </summary>
        public static bool CaronteMessageBox(string pMessaggio, string pTitolo = "", MessageBoxButtons pPulsanti = MessageBoxButtons.OK, MessageBoxIcon pIcona = MessageBoxIcon.None, int pTimeout = -1)
        {
            DialogResult risposta;
            if (pTimeout > 0)
            {
                using (Form proprietario = new Form())
                using (Timer timer = new Timer() { Interval = pTimeout })
                {
                    timer.Tick += (s, e) =>
                    {
                        timer.Stop();
                        // Under Mono the message box is a form owned by proprietario; on Windows closing the owner ends it
                        foreach (Form f in proprietario.OwnedForms) f.Close();
                        proprietario.Close();
                    };
                    timer.Start();
                    risposta = MessageBox.Show(proprietario, pMessaggio, pTitolo, pPulsanti, pIcona);
                }
            }
            else
            {
                risposta = MessageBox.Show(pMessaggio, pTitolo, pPulsanti, pIcona);
            }
            return risposta == DialogResult.OK || risposta == DialogResult.Yes;
        }

        public static bool CaronteMessageBox(string pMessaggio, string pTitolo, MessageBoxButtons pPulsanti, MessageBoxIcon pIcona, LogEntryType pTipoLog)
        {
            if (pTipoLog == LogEntryType.Error) Trace.TraceError("{0}: {1}", pTitolo, pMessaggio);
            return CaronteMessageBox(pMessaggio, pTitolo, pPulsanti, pIcona);
        }

        /// <summary>
        /// Mostra titolo e descrizione di un esito (righe di al più pLunghezzaRiga caratteri), con l'icona
        /// secondo l'esito. Con pSoloSeNonOk un esito OK non mostra nulla.
        /// </summary>
        public static bool CaronteMessageBox(CEsitoOperazione pEsito, int pLunghezzaRiga = 300, bool pSoloSeNonOk = true)
        {
            if (pSoloSeNonOk && pEsito.IsOk) return true;
            MessageBoxIcon icona = pEsito.IsOk ? MessageBoxIcon.Information
                : pEsito.esito == EsitoOperazioneEnum.Avviso ? MessageBoxIcon.Warning : MessageBoxIcon.Error;
            return CaronteMessageBox(SuddividiInParole(pEsito.descrizione, pLunghezzaRiga, " "), pEsito.titolo, MessageBoxButtons.OK, icona);
        }

        /// <summary>
        /// Spezza il testo in righe di al più pLunghezzaRiga caratteri, andando a capo tra una parola e
        /// l'altra (parole separate da pSeparatore); una parola più lunga resta intera.
        /// </summary>
        public static string SuddividiInParole(string pTesto, int pLunghezzaRiga, string pSeparatore)
        {
            if (string.IsNullOrEmpty(pTesto)) return "";
            StringBuilder risultato = new StringBuilder();
            string riga = "";
            foreach (string parola in pTesto.Split(new[] { pSeparatore }, StringSplitOptions.None))
            {
                if (riga.Length > 0 && riga.Length + pSeparatore.Length + parola.Length > pLunghezzaRiga)
                {
                    risultato.AppendLine(riga);
                    riga = parola;
                }
                else
                {
                    riga = riga.Length == 0 ? parola : riga + pSeparatore + parola;
                }
            }
            return risultato.Append(riga).ToString();
        }

        public static DialogResult ShowInputDialog(ref string pTesto, int pLarghezza, int pAltezza, string pTitolo)
        {
            using (Form finestra = new Form())
            {
                finestra.FormBorderStyle = FormBorderStyle.FixedDialog;
                finestra.StartPosition = FormStartPosition.CenterParent;
                finestra.MinimizeBox = false;
                finestra.MaximizeBox = false;
                finestra.ClientSize = new System.Drawing.Size(pLarghezza, pAltezza);
                finestra.Text = pTitolo;

                TextBox txtTesto = new TextBox() { Text = pTesto, Location = new System.Drawing.Point(5, 5), Width = pLarghezza - 10 };
                Button cmdOk = new Button() { Text = "&OK", DialogResult = DialogResult.OK, Size = new System.Drawing.Size(75, 23) };
                Button cmdAnnulla = new Button() { Text = "&Annulla", DialogResult = DialogResult.Cancel, Size = new System.Drawing.Size(75, 23) };
                cmdOk.Location = new System.Drawing.Point(pLarghezza - 165, pAltezza - 30);
                cmdAnnulla.Location = new System.Drawing.Point(pLarghezza - 85, pAltezza - 30);
                finestra.Controls.AddRange(new Control[] { txtTesto, cmdOk, cmdAnnulla });
                finestra.AcceptButton = cmdOk;
                finestra.CancelButton = cmdAnnulla;

                DialogResult risultato = finestra.ShowDialog();
                pTesto = txtTesto.Text;
                return risultato;
            }
        }

        #endregion

        #region Sistema e file

        /// <summary>
        /// Nome del metodo chiamante (o pNomeFunzione, se indicato), per i messaggi d'errore.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetFunzioneChiamante(string pNomeFunzione = "")
        {
            if (!string.IsNullOrEmpty(pNomeFunzione)) return pNomeFunzione;
            var metodo = new StackFrame(1).GetMethod();
            if (metodo == null) return "";
            // Nei metodi async il chiamante è il MoveNext della macchina a stati "<Nome>d__N"
            string tipo = metodo.DeclaringType?.Name ?? "";
            if (metodo.Name == "MoveNext" && tipo.StartsWith("<") && tipo.Contains(">"))
                return tipo.Substring(1, tipo.IndexOf('>') - 1);
            return metodo.Name;
        }

        /// <summary>
        /// Cartella dei dati dell'utente (database, file prodotti, backup): "Caronte" nei dati applicazione
        /// dell'utente corrente; viene creata se non esiste.
        /// </summary>
        public static string GetPercorsoCartellaUtenteWindows()
        {
            string cartella = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData, Environment.SpecialFolderOption.DoNotVerify), "Caronte");
            Directory.CreateDirectory(cartella);
            return cartella;
        }

        /// <summary>
        /// Restituisce "" se la cartella esiste (e, con pVerificaScrittura, vi si può scrivere), altrimenti il motivo.
        /// </summary>
        public static string VerificaSeCartellaRaggiungibile(string pCartella, bool pVerificaScrittura = true)
        {
            try
            {
                if (!Directory.Exists(pCartella)) return $"La cartella {pCartella} non esiste o non è raggiungibile.";
                if (pVerificaScrittura)
                {
                    string fileProva = Path.Combine(pCartella, Guid.NewGuid().ToString("N") + ".tmp");
                    File.WriteAllText(fileProva, "");
                    File.Delete(fileProva);
                }
                return "";
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }

        /// <summary>
        /// Se il file esiste già restituisce il primo nome libero "nome (n).ext" nella stessa cartella.
        /// </summary>
        public static string getNextFileName(string pPercorsoFile)
        {
            string cartella = Path.GetDirectoryName(pPercorsoFile);
            string nome = Path.GetFileNameWithoutExtension(pPercorsoFile);
            string estensione = Path.GetExtension(pPercorsoFile);
            string percorso = pPercorsoFile;
            for (int i = 1; File.Exists(percorso); i++)
            {
                percorso = Path.Combine(cartella, $"{nome} ({i}){estensione}");
            }
            return percorso;
        }

        public static bool IsFileLocked(string pPercorsoFile)
        {
            try
            {
                using (new FileStream(pPercorsoFile, FileMode.Open, FileAccess.ReadWrite, FileShare.None)) { }
                return false;
            }
            catch (IOException)
            {
                return true;
            }
        }

        public static void ApriFileConProgrammaAssociato(string pPercorsoFile)
        {
            Process.Start(pPercorsoFile);
        }

        /// <summary>
        /// Apre la cartella del file; su Windows, con pSeleziona, Esplora risorse evidenzia il file.
        /// </summary>
        public static void ApriEsploraRisorseSuFile(string pPercorsoFile, bool pSeleziona)
        {
            if (pSeleziona && Environment.OSVersion.Platform == PlatformID.Win32NT)
                Process.Start("explorer.exe", $"/select,\"{pPercorsoFile}\"");
            else
                Process.Start(Path.GetDirectoryName(pPercorsoFile));
        }

        #endregion

        #region Stringhe, numeri e date

        /// <summary>
        /// Hash MD5 del testo (UTF-8) in esadecimale minuscolo.
        /// </summary>
        public static string GetMD5Hash(string pTesto)
        {
            using (MD5 md5 = MD5.Create())
            {
                byte[] hash = md5.ComputeHash(Encoding.UTF8.GetBytes(pTesto ?? ""));
                return string.Concat(hash.Select(b => b.ToString("x2")));
            }
        }

        // The only encoded value in the source is CDefaultUserData.COD_SEG, whose secret is not part of it:
        // nothing is decoded and the argument is returned as it is, so no profile can match it.
        public static string Base64Decode(string pBase64)
        {
            return pBase64;
        }

        /// <summary>
        /// Data da testo (formati dei servizi: yyyy-MM-dd, con ora facoltativa, o dd/MM/yyyy);
        /// un testo vuoto o non riconosciuto dà la data vuota (DateTime.MinValue).
        /// </summary>
        public static DateTime String2DateTime(string pData)
        {
            string[] formati = { "yyyy-MM-dd", "yyyy-MM-dd HH:mm:ss", "yyyy-MM-ddTHH:mm:ss", "dd/MM/yyyy", "dd/MM/yyyy HH:mm:ss", "dd-MM-yyyy", "dd-MM-yyyy HH:mm:ss" };
            DateTime data;
            if (!string.IsNullOrWhiteSpace(pData) && DateTime.TryParseExact(pData.Trim(), formati, CultureInfo.InvariantCulture, DateTimeStyles.None, out data))
            {
                return data;
            }
            return DateTime.MinValue;
        }

        /// <summary>
        /// Numero intero dal testo; un testo vuoto o non numerico vale 0.
        /// </summary>
        public static int ConvertiStringaInInt(string pValore)
        {
            int valore;
            return int.TryParse(pValore?.Trim(), out valore) ? valore : 0;
        }

        /// <summary>
        /// Vero se l'intervallo pDa-pA è tutto compreso tra pMin e pMax (estremi inclusi).
        /// </summary>
        public static bool IntervalloDateCompresoInEstremi(DateTime pDa, DateTime pA, DateTime pMin, DateTime pMax)
        {
            return pDa >= pMin && pA <= pMax && pDa <= pA;
        }

        /// <summary>
        /// Confronto senza distinzione di maiuscole e spazi iniziali/finali.
        /// </summary>
        public static bool StringheUguali(string a, string b)
        {
            return string.Equals(a?.Trim(), b?.Trim(), StringComparison.OrdinalIgnoreCase);
        }

        public static bool IsDigitsOnly(string pTesto)
        {
            return pTesto != null && pTesto.All(c => c >= '0' && c <= '9');
        }

        public static string StrRepeat(string pTesto, int pVolte)
        {
            return string.Concat(Enumerable.Repeat(pTesto, Math.Max(pVolte, 0)));
        }

        #endregion

        #region Validazioni formali

        /// <summary>
        /// Codice fiscale di persona fisica: 16 caratteri (omocodie comprese) con carattere di controllo esatto.
        /// </summary>
        public static bool VerificaCodiceFiscale(string pCodiceFiscale)
        {
            string cf = (pCodiceFiscale ?? "").Trim().ToUpperInvariant();
            if (!Regex.IsMatch(cf, "^[A-Z]{6}[0-9LMNPQRSTUV]{2}[ABCDEHLMPRST][0-9LMNPQRSTUV]{2}[A-Z][0-9LMNPQRSTUV]{3}[A-Z]$")) return false;

            // Valori dei caratteri in posizione dispari (1a, 3a, ...) per 0-9 / A-Z
            int[] dispari = { 1, 0, 5, 7, 9, 13, 15, 17, 19, 21, 2, 4, 18, 20, 11, 3, 6, 8, 12, 14, 16, 10, 22, 25, 24, 23 };
            int somma = 0;
            for (int i = 0; i < 15; i++)
            {
                char c = cf[i];
                int indice = char.IsDigit(c) ? c - '0' : c - 'A';
                somma += i % 2 == 0 ? dispari[indice] : indice;
            }
            return cf[15] == (char)('A' + somma % 26);
        }

        /// <summary>
        /// Partita IVA (o codice fiscale numerico): 11 cifre con cifra di controllo esatta.
        /// </summary>
        public static bool PartitaIvaValida(string pPartitaIva)
        {
            string piva = (pPartitaIva ?? "").Trim();
            if (piva.Length != 11 || !IsDigitsOnly(piva)) return false;
            int somma = 0;
            for (int i = 0; i < 10; i++)
            {
                int cifra = piva[i] - '0';
                if (i % 2 == 1)
                {
                    cifra *= 2;
                    if (cifra > 9) cifra -= 9;
                }
                somma += cifra;
            }
            return (10 - somma % 10) % 10 == piva[10] - '0';
        }

        /// <summary>
        /// Il codice fiscale di un condominio è numerico: stesse regole della partita IVA.
        /// </summary>
        public static bool CodiceFiscaleCondominioValido(string pCodiceFiscale)
        {
            return PartitaIvaValida(pCodiceFiscale);
        }

        /// <summary>
        /// Codice fiscale numerico / partita IVA (11 cifre) oppure, se non pSoloNumerico, codice fiscale di persona.
        /// </summary>
        public static CEsitoOperazione VerificaFormaleCfPiva(string pCfPiva, bool pSoloNumerico)
        {
            string cfPiva = (pCfPiva ?? "").Trim();
            if (PartitaIvaValida(cfPiva) || (!pSoloNumerico && VerificaCodiceFiscale(cfPiva)))
            {
                return new CEsitoOperazione(EsitoOperazioneEnum.OK);
            }
            return new CEsitoOperazione(EsitoOperazioneEnum.KO, TipoErroreEnum.Generico, $"Il codice fiscale / partita iva '{cfPiva}' non è formalmente corretto.");
        }

        public static bool EmailValida(string pEmail)
        {
            return Regex.IsMatch((pEmail ?? "").Trim(), @"^[^@\s]+@[^@\s]+\.[^@\s.]{2,}$");
        }

        /// <summary>
        /// IBAN: paese, cifre di controllo e conto (spazi ammessi), con resto 1 nella divisione per 97;
        /// un IBAN italiano è lungo 27 caratteri.
        /// </summary>
        public static bool ibanvalido(string pIban)
        {
            string iban = (pIban ?? "").Replace(" ", "").ToUpperInvariant();
            if (!Regex.IsMatch(iban, "^[A-Z]{2}[0-9]{2}[A-Z0-9]{11,30}$")) return false;
            if (iban.StartsWith("IT") && iban.Length != 27) return false;
            string riordinato = iban.Substring(4) + iban.Substring(0, 4);
            // Le lettere valgono 10-35; il resto si calcola cifra per cifra
            int resto = 0;
            foreach (char c in string.Concat(riordinato.Select(c => char.IsDigit(c) ? c.ToString() : (c - 'A' + 10).ToString())))
            {
                resto = (resto * 10 + (c - '0')) % 97;
            }
            return resto == 1;
        }

        #endregion
    }
}
