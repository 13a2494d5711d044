using System;
using System.Text;

namespace GecoWebScraping.Classi.Dati
{
    /// <summary>
    /// Situazione del DURC di un fornitore, identificato dal codice fiscale / partita iva.
    /// </summary>
    public class CDurcFornitori
    {
        public string CodiceFiscalePiva { get; set; }
        public string Descrizione { get; set; }
        public DateTime DataUltimaRichiesta { get; set; }
        public DateTime DataScadenza { get; set; }
        public CStatoDurcFornitoreEnum Stato { get; set; }
        public string PecMittente { get; set; }
        public string SoggettoRichiedente { get; set; }
        public string NomeFile { get; set; }
        public string IdRichiesta { get; set; }

        /// <summary>
        /// Fornitore di cui non si ha ancora alcuna informazione DURC.
        /// </summary>
        public static CDurcFornitori CDurcFornitori_CreaVuoto(string pCodiceFiscalePiva)
        {
            return new CDurcFornitori() { CodiceFiscalePiva = pCodiceFiscalePiva, Descrizione = "", Stato = CStatoDurcFornitoreEnum.Durc_Mai_Richiesto };
        }

        // stesse descrizioni del filtro stati dell'elenco DURC
        private string DescrizioneStato()
        {
            switch (Stato)
            {
                case CStatoDurcFornitoreEnum.Durc_Mai_Richiesto: return "Mai richiesto";
                case CStatoDurcFornitoreEnum.Durc_Nuova_Richiesta: return "Nuova richiesta";
                case CStatoDurcFornitoreEnum.Durc_In_Lavorazione: return "In lavorazione";
                case CStatoDurcFornitoreEnum.Durc_Richiesta_Annullata: return "Richiesta annullata";
                case CStatoDurcFornitoreEnum.Durc_Scaduto: return "Durc scaduto";
                case CStatoDurcFornitoreEnum.Durc_In_Corso_Di_Validita: return "Durc valido";
                case CStatoDurcFornitoreEnum.Durc_Non_Presente: return "Non presente";
                default: return Stato.ToString();
            }
        }

        /// <summary>
        /// Riepilogo su più righe; le date mai valorizzate non vengono mostrate.
        /// </summary>
        public string RiepilogoTestuale()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine($"Fornitore: {CodiceFiscalePiva} {Descrizione}".TrimEnd());
            sb.AppendLine($"Stato DURC: {DescrizioneStato()}");
            if (DataUltimaRichiesta != default) sb.AppendLine($"Data ultima richiesta: {DataUltimaRichiesta:dd/MM/yyyy}");
            if (DataScadenza != default) sb.AppendLine($"Data scadenza: {DataScadenza:dd/MM/yyyy}");
            if (!string.IsNullOrEmpty(SoggettoRichiedente)) sb.AppendLine($"Richiedente: {SoggettoRichiedente}");
            if (!string.IsNullOrEmpty(PecMittente)) sb.AppendLine($"PEC mittente: {PecMittente}");
            return sb.ToString();
        }

        // la colonna "Stato Durc" delle fatture mostra l'oggetto
        public override string ToString()
        {
            return DescrizioneStato();
        }
    }
}
