/*
 * Holds the answers given when an operation is launched: the year, a date range, the target
 * folder, file and invoicing kinds, a set of on/off choices, a ticket's subject, message and
 * attachments, and a list of delegation requests.
 */
using System;
using System.Collections.Generic;

namespace GecoWebScraping.Classi
{
    public class CRispostaParametriLancio
    {
        public int Anno { get; set; }
        public bool DownloadFile { get; set; }
        public string Cartella { get; set; }
        /// <summary>
        /// Until they are set, dallaData and allaData hold DateTime.MinValue.
        /// </summary>
        public DateTime dallaData { get; set; }
        public DateTime allaData { get; set; }
        public TipoFileF24Enum tipoFileF24 { get; set; }
        public bool AdesioneAutomatica { get; set; }
        public bool EscludiSDITmax { get; set; }
        public bool CreaCartellaPerSoggetto { get; set; }
        public bool VerificaDurc { get; set; }
        public bool SuddividiPerSDI { get; set; }
        public bool SalvaPDF { get; set; }
        public bool FattureEmesse { get; set; }
        public bool Convertip7mInXml { get; set; }
        public string FileTelematico { get; set; }
        public TipoFileFiscaleEnum tipoFileFiscale { get; set; }
        public TipoFatturazioneEnum tipoFatturazione { get; set; }
        public string OggettoTicket { get; set; }
        public string MessaggioTicket { get; set; }
        /// <summary>
        /// Both lists start empty rather than null, so callers can add to them or loop over them
        /// without a null check.
        /// </summary>
        public List<string> AllegatiTicket { get; set; } = new List<string>();
        public List<CRichiestaDelega> listaRichiesteDelega { get; set; } = new List<CRichiestaDelega>();
    }
}
