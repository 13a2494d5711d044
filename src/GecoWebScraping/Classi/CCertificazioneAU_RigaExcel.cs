using System.Collections.Generic;
using CodicePerDLL.Classi.Dati.ImportDati;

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
            return CGeneratoreCsvImportGeco.TestoCsv(pRighe ?? new List<CCertificazioneAU_RigaExcel>(), ";");
        }
    }
}
