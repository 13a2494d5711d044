using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using GecoWebScraping.Classi;

namespace CodicePerDLL.Classi.Dati.ImportDati
{
    /// <summary>
    /// Scrive i file CSV di importazione per il gestionale Geco: una riga di intestazione con i nomi
    /// delle proprietà pubbliche di T, poi una riga per elemento
    /// </summary>
    public static class CGeneratoreCsvImportGeco
    {
        public static CEsitoOperazione GeneraCsvPerGeco<T>(List<T> pLista, string pPercorsoFile, string pSeparatore)
        {
            CEsitoOperazione esito = new CEsitoOperazione(EsitoOperazioneEnum.OK, TipoErroreEnum.Nessuno, "");
            try
            {
                File.WriteAllText(pPercorsoFile, TestoCsv(pLista, pSeparatore));
                esito.descrizione = $"Esportati {pLista.Count} elementi nel file {pPercorsoFile}";
            }
            catch (Exception ex)
            {
                esito.AssegnaEsitoDaEccezione(ex, "Generazione CSV per Geco");
            }
            return esito;
        }

        /// <summary>
        /// Testo CSV: intestazione con i nomi delle proprietà pubbliche di T, poi una riga per elemento
        /// </summary>
        public static string TestoCsv<T>(IEnumerable<T> pLista, string pSeparatore)
        {
            PropertyInfo[] proprieta = typeof(T).GetProperties(BindingFlags.Public | BindingFlags.Instance);
            StringBuilder csv = new StringBuilder();
            csv.AppendLine(string.Join(pSeparatore, proprieta.Select(p => p.Name)));
            foreach (T elemento in pLista)
            {
                csv.AppendLine(string.Join(pSeparatore, proprieta.Select(p => ValoreCsv(p.GetValue(elemento), pSeparatore))));
            }
            return csv.ToString();
        }

        /// <summary>
        /// Un valore con separatore, virgolette o a capo va tra virgolette, con le virgolette raddoppiate
        /// </summary>
        internal static string ValoreCsv(object pValore, string pSeparatore)
        {
            string valore = pValore?.ToString() ?? "";
            if (valore.Contains(pSeparatore) || valore.IndexOfAny(new[] { '"', '\r', '\n' }) >= 0)
            {
                valore = "\"" + valore.Replace("\"", "\"\"") + "\"";
            }
            return valore;
        }
    }
}
