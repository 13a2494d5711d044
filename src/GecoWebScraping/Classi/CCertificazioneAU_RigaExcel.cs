using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;

namespace GecoWebScraping.Classi
{
    /// <summary>
    /// Riga delle certificazioni AU scaricate; le colonne del file sono le proprietà pubbliche della riga.
    /// </summary>
    public class CCertificazioneAU_RigaExcel
    {
        /// <summary>
        /// Testo CSV (separatore ";", prima riga con i nomi delle colonne) delle righe indicate.
        /// </summary>
        public static string GeneraFileCsv(List<CCertificazioneAU_RigaExcel> pRighe)
        {
            PropertyInfo[] colonne = typeof(CCertificazioneAU_RigaExcel).GetProperties(BindingFlags.Public | BindingFlags.Instance);
            StringBuilder csv = new StringBuilder();
            csv.AppendLine(string.Join(";", colonne.Select(c => c.Name)));
            foreach (var riga in pRighe ?? new List<CCertificazioneAU_RigaExcel>())
            {
                csv.AppendLine(string.Join(";", colonne.Select(c => CampoCsv(c.GetValue(riga)))));
            }
            return csv.ToString();
        }

        // Un valore con separatore, virgolette o a capo va tra virgolette, con le virgolette raddoppiate
        private static string CampoCsv(object pValore)
        {
            string testo = pValore is DateTime data ? data.ToString("dd/MM/yyyy") : Convert.ToString(pValore) ?? "";
            return testo.IndexOfAny(new[] { ';', '"', '\r', '\n' }) >= 0 ? "\"" + testo.Replace("\"", "\"\"") + "\"" : testo;
        }
    }
}
