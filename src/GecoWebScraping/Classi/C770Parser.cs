using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using CodicePerDLL.Classi.Dati.ImportDati;

namespace GecoWebScraping.Classi
{
    /// <summary>
    /// Legge un file telematico 770 secondo il tracciato pubblico dei file telematici dell'Agenzia delle Entrate:
    /// record di lunghezza fissa 1900 caratteri (1897 di dati, il carattere di controllo "A", CR LF), tipo record
    /// nella colonna 1 (A testa, B frontespizio, C..Y dettaglio, Z coda), codice fiscale del dichiarante nelle
    /// colonne 2-17 e progressivo modulo nelle colonne 18-25; nei record di dettaglio i campi non posizionali,
    /// dalla colonna 90, sono coppie codice (8 caratteri) + valore (16 caratteri). Un valore più lungo continua
    /// nel campo successivo con lo stesso codice e il valore che inizia con "+".
    /// </summary>
    public class C770Parser
    {
        private const int LUNGHEZZA_RECORD = 1898;
        private const int INIZIO_CAMPI = 89;
        private const int FINE_CAMPI = 1889;
        private const int LUNGHEZZA_CAMPO = 24;
        private static readonly string[] COLONNE_FISSE = { "TipoRecord", "CodiceFiscale", "Modulo" };

        public string CodiceFornitura { get; private set; }
        public string CodiceFiscaleDichiarante { get; private set; }

        /// <summary>
        /// Una riga per modulo di dettaglio (tipo record, codice fiscale, progressivo modulo): colonne fisse più codice campo → valore
        /// </summary>
        public List<Dictionary<string, string>> DatiCsv { get; private set; } = new List<Dictionary<string, string>>();

        public void Parse(string pNomeFile)
        {
            CodiceFornitura = null;
            CodiceFiscaleDichiarante = null;
            DatiCsv = new List<Dictionary<string, string>>();
            string[] records = File.ReadAllLines(pNomeFile, Encoding.ASCII);
            for (int i = 0; i < records.Length; i++)
            {
                string record = records[i];
                if (record.Length == 0) continue;
                if (record.Length != LUNGHEZZA_RECORD || record[LUNGHEZZA_RECORD - 1] != 'A')
                {
                    throw new FormatException($"Record {i + 1}: non è un record di 1900 caratteri terminato dal carattere di controllo 'A'");
                }
                switch (record[0])
                {
                    case 'A':
                        CodiceFornitura = record.Substring(15, 5).Trim();
                        break;
                    case 'B':
                        CodiceFiscaleDichiarante = record.Substring(1, 16).Trim();
                        break;
                    case 'Z':
                        break;
                    default:
                        LeggiRecordDettaglio(record);
                        break;
                }
            }
            if (CodiceFornitura == null)
            {
                throw new FormatException("Il file non contiene il record di testa (tipo A)");
            }
            foreach (var riga in DatiCsv)
            {
                foreach (string codice in riga.Keys.ToList())
                {
                    riga[codice] = riga[codice].Trim();
                }
            }
        }

        private void LeggiRecordDettaglio(string pRecord)
        {
            string tipo = pRecord.Substring(0, 1);
            string codiceFiscale = pRecord.Substring(1, 16).Trim();
            string modulo = pRecord.Substring(17, 8).Trim();
            // I record dello stesso modulo proseguono la stessa riga
            var riga = DatiCsv.LastOrDefault();
            if (riga == null || riga["TipoRecord"] != tipo || riga["CodiceFiscale"] != codiceFiscale || riga["Modulo"] != modulo)
            {
                riga = new Dictionary<string, string> { { "TipoRecord", tipo }, { "CodiceFiscale", codiceFiscale }, { "Modulo", modulo } };
                DatiCsv.Add(riga);
            }
            for (int posizione = INIZIO_CAMPI; posizione + LUNGHEZZA_CAMPO <= FINE_CAMPI; posizione += LUNGHEZZA_CAMPO)
            {
                string codice = pRecord.Substring(posizione, 8).Trim();
                if (codice == "") break;
                string valore = pRecord.Substring(posizione + 8, 16);
                if (valore.StartsWith("+") && riga.ContainsKey(codice))
                {
                    riga[codice] += valore.Substring(1);
                }
                else
                {
                    riga[codice] = valore;
                }
            }
        }

        /// <summary>
        /// CSV separato da ';': le colonne fisse e poi ogni codice campo nell'ordine in cui compare nel file
        /// </summary>
        public string ToCSV()
        {
            List<string> colonne = COLONNE_FISSE.Concat(DatiCsv.SelectMany(r => r.Keys).Except(COLONNE_FISSE)).ToList();
            StringBuilder csv = new StringBuilder();
            csv.AppendLine(string.Join(";", colonne));
            foreach (var riga in DatiCsv)
            {
                csv.AppendLine(string.Join(";", colonne.Select(c => CGeneratoreCsvImportGeco.ValoreCsv(riga.TryGetValue(c, out string v) ? v : "", ";"))));
            }
            return DatiCsv.Count == 0 ? "" : csv.ToString();
        }
    }
}
