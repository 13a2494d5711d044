using System;
using System.Collections.Generic;
using System.Linq;
using CodicePerDLL.Classi.Dati;
using TestScrapingLauncher.Classi;

namespace GecoWebScraping.Classi
{
    /// <summary>
    /// Soggetto fiscale (condominio, società o persona) gestito da un profilo.
    /// cf_piva contiene il codice fiscale oppure la partita iva.
    /// </summary>
    public class CSoggettoFiscale
    {
        public CSoggettoFiscale() { }

        public CSoggettoFiscale(string pNome, string pCfPiva)
        {
            nome = pNome;
            cf_piva = pCfPiva;
        }

        public string Id { get; set; }
        public string nome { get; set; }
        public string cf_piva { get; set; }
        public string nomeProfilo { get; set; }
        public string tipo { get; set; }
        public string tipoCondominio { get; set; }
        public string codice_fiscale_rappresentante { get; set; }
        public AccediCome_Enum accedi_comeEnum { get; set; }
        public string presso { get; set; }
        public string indirizzo { get; set; }
        public string civico { get; set; }
        public string cap { get; set; }
        public string localita { get; set; }
        public string comune { get; set; }
        public string codice_catastale_comune { get; set; }
        public string provincia { get; set; }
        public string nazione { get; set; }
        public string email { get; set; }
        public string telefono { get; set; }
        public string cellulare { get; set; }
        public string fax { get; set; }
        public string iban { get; set; }
        public bool attivo { get; set; }
        public bool associato { get; set; }
        public bool fattura_al_soggetto { get; set; }
        public bool rid { get; set; }
        public bool eliminato_logicamente { get; set; }
        public bool modificabile { get; set; } = true;
        public bool nuovo_soggetto { get; set; }
        public DateTime? dataora_ultima_modifica { get; set; }
        public DateTime? dataora_ultimo_invio_crm { get; set; }
        public List<CResponsabilePrivacy> responsabili_privacy { get; set; } = new List<CResponsabilePrivacy>();

        /// <summary>
        /// Esito delle verifiche dell'ultima operazione: non viene salvato.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public CEsitoOperazione esito_verifiche { get; set; }

        public string indirizzo_con_civico
        {
            get { return string.IsNullOrWhiteSpace(civico) ? indirizzo : $"{indirizzo}, {civico}"; }
        }

        /// <summary>
        /// Nome seguito dal codice, per le combo di scelta del soggetto.
        /// </summary>
        public string getNomeParlante
        {
            get { return $"{nome} ({cf_piva})"; }
        }

        /// <summary>
        /// Il codice da usare sui portali in base al tipo di codice: numerico è una partita iva (o un codice fiscale
        /// numerico) e viene riportato a 11 cifre con gli zeri iniziali persi dai fogli di calcolo; alfanumerico è un
        /// codice fiscale e viene reso maiuscolo. Vuoto se non è stato indicato.
        /// </summary>
        public string getPivaCFInBaseATipo()
        {
            string codice = (cf_piva ?? "").Trim();
            if (codice.Length == 0) return "";
            if (codice.All(char.IsDigit)) return codice.PadLeft(11, '0');
            return codice.ToUpperInvariant();
        }

        /// <summary>
        /// Identifica il soggetto negli esiti: codice e nome.
        /// </summary>
        public string getChiaveUnivoca()
        {
            return $"{getPivaCFInBaseATipo()} - {nome}";
        }

        /// <summary>
        /// Nome del soggetto seguito dall'indirizzo completo, per gli elenchi nei messaggi.
        /// </summary>
        public string GetNomeCompletoDiIndirizzo()
        {
            string localitaCompleta = string.Join(" ", new[] { cap, comune, string.IsNullOrWhiteSpace(provincia) ? "" : $"({provincia})" }.Where(s => !string.IsNullOrWhiteSpace(s)));
            return string.Join(" - ", new[] { nome, indirizzo_con_civico, localitaCompleta }.Where(s => !string.IsNullOrWhiteSpace(s)));
        }

        /// <summary>
        /// Imposta come si accede ai dati del soggetto secondo la tipologia del profilo: l'amministratore di
        /// condominio come amministratore, l'amministratore delegato / professionista come fornitore.
        /// </summary>
        public void setTipoAccessoDaTipoProfilo(CConfigurazioneProfiloCaronte pProfilo)
        {
            if (pProfilo == null) return;
            if (pProfilo.tipologiaUtenzaEnum == TipologiaUtenza_Enum.amm)
                accedi_comeEnum = AccediCome_Enum.Amministratore;
            else if (pProfilo.tipologiaUtenzaEnum == TipologiaUtenza_Enum.azDel)
                accedi_comeEnum = AccediCome_Enum.Fornitore;
        }
    }
}
