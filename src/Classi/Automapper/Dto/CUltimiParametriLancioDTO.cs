/*
 * Stores the parameters of an operation's last launch. These are kept per operation in
 * CConfigurazioneDTO.dictUltimiParametriLancio.
 */
using System;
using System.Collections.Generic;
using GecoWebScraping.Classi;

namespace TestScrapingLauncher.Classi.Automapper.Dto
{
    public class CUltimiParametriLancioDTO
    {
        /// <summary>
        /// Profiles are kept by name and subjects by tax code or VAT number, not as objects. Both
        /// lists start empty.
        /// </summary>
        public List<string> listaNomiProfili { get; set; } = new List<string>();
        public List<string> listaCfSoggetti { get; set; } = new List<string>();
        public int Anno { get; set; }
        public bool DownloadFile { get; set; }
        public string Cartella { get; set; }
        public DateTime dataDa { get; set; }
        public DateTime dataA { get; set; }
        /// <summary>
        /// The only enum here; the remaining options are plain flags, a year, a folder and a date
        /// range.
        /// </summary>
        public TipoFileF24Enum tipoFileF24 { get; set; }
        public bool AdesioneAutomatica { get; set; }
        public bool EscludiSDITmax { get; set; }
        public bool CreaCartellaPerSoggetto { get; set; }
        public bool VerificaDurc { get; set; }
        public bool SuddividiPerSDI { get; set; }
        public bool SalvaPDF { get; set; }
        public bool FattureEmesse { get; set; }
        public bool Convertip7mInXml { get; set; }
    }
}
