/*
 * Holds the saved application settings: timeout, date range, browser and logging flags, the
 * database version, the last launch parameters of each operation and the saved profiles.
 */
using System;
using System.Collections.Generic;
using GecoWebScraping.Classi;

namespace TestScrapingLauncher.Classi.Automapper.Dto
{
    /// <summary>
    /// Configurazione salvata in LiteDB; è sempre la sola riga della collezione, con Id 1.
    /// </summary>
    public class CConfigurazioneDTO
    {
        public int Id { get; set; } = 1;
        public int timeout { get; set; }
        /// <summary>
        /// A pair of dates kept at configuration level, separate from the per-operation
        /// dataDa/dataA of the last launch parameters.
        /// </summary>
        public DateTime dallaData { get; set; }
        public DateTime allaData { get; set; }
        public string versioneDB { get; set; }
        /// <summary>
        /// Keyed by operation, so each operation keeps exactly one set of last launch parameters,
        /// and saving again replaces it.
        /// </summary>
        public Dictionary<OperazioniDisponibiliEnum, CUltimiParametriLancioDTO> dictUltimiParametriLancio { get; set; } = new Dictionary<OperazioniDisponibiliEnum, CUltimiParametriLancioDTO>();
        public bool debug_console { get; set; }
        public bool mostra_browser { get; set; }
        public bool svuota_cache { get; set; }
        public bool log_dettagliato { get; set; }
        public bool tutti_profili { get; set; }
        public List<CConfigurazioneProfiloDTO> lstProfili { get; set; } = new List<CConfigurazioneProfiloDTO>();
        public bool usaAttesaDOMInveceDiCompleted { get; set; }
        public DateTime UltimaDataVerificaPassword { get; set; }
    }
}
