using System;
using System.Collections.Generic;
using System.Linq;
using TestScrapingLauncher.Classi;

namespace GecoWebScraping.Classi
{
    /// <summary>
    /// Dati di un profilo utente: credenziali AdE, licenza, dati di fatturazione e dell'amministratore,
    /// account PEC/SMTP, credenziali dei servizi partner e lista dei soggetti fiscali gestiti.
    /// </summary>
    public class CConfigurazioneProfilo
    {
        public string nome { get; set; }
        public string codice_licenza { get; set; }
        public string password_licenza { get; set; }
        public string codice_variante_caronte { get; set; }
        public bool demo { get; set; }
        public DateTime data_inserimento { get; set; }
        public bool abilitato { get; set; } = true;
        public bool modificato { get; set; }
        public string note { get; set; }
        public bool utente_registrato { get; set; }
        public bool avviso_credenziali { get; set; }
        public bool avviso_soggetti { get; set; }

        // credenziali AdE
        public string utente { get; set; }
        public string password { get; set; }
        public string pin { get; set; }
        public string codiceSegreto { get; set; }
        public string codice_fiscale { get; set; }
        public bool usa_SPID { get; set; }
        public bool accedi_tramite_caf { get; set; }
        public DateTime dataora_scadenza_password { get; set; }
        public TipologiaUtenza_Enum tipologiaUtenzaEnum { get; set; } = TipologiaUtenza_Enum.NonSpecificato;

        /// <summary>
        /// Codice della tipologia (AMM, CAF, AZDEL) passato ai gestori del portale; deriva da tipologiaUtenzaEnum.
        /// </summary>
        public string tipologiaUtenza
        {
            get
            {
                if (tipologiaUtenzaEnum == TipologiaUtenza_Enum.amm) return "AMM";
                if (tipologiaUtenzaEnum == TipologiaUtenza_Enum.caf) return "CAF";
                if (tipologiaUtenzaEnum == TipologiaUtenza_Enum.azDel) return "AZDEL";
                return "";
            }
        }

        public bool escludi_sdi_tmax { get; set; }

        // dati di fatturazione (licenza)
        public string ragsoc_fatturazione { get; set; }
        public string cf_piva_fatturazione { get; set; }
        public string email_utente { get; set; }
        public string email_fatturazione { get; set; }
        public string pec_fatturazione { get; set; }
        public string sdi_fatturazione { get; set; }
        public string indirizzo_fatturazione { get; set; }
        public string civico_fatturazione { get; set; }
        public string cap_fatturazione { get; set; }
        public string localita_fatturazione { get; set; }
        public string comune_fatturazione { get; set; }
        public string codice_istat_comune_fatturazione { get; set; }
        public string provincia_fatturazione { get; set; }
        public string telefono_fatturazione { get; set; }

        // dati anagrafici dell'amministratore
        public string ragsoc_amm { get; set; }
        public string cf_piva_amm { get; set; }
        public string presso_amm { get; set; }
        public string indirizzo_amm { get; set; }
        public string civico_amm { get; set; }
        public string cap_amm { get; set; }
        public string localita_amm { get; set; }
        public string comune_amm { get; set; }
        public string codice_istat_comune_amm { get; set; }
        public string provincia_amm { get; set; }
        public string email_amm { get; set; }
        public string pec_amm { get; set; }
        public string telefono_amm { get; set; }

        /// <summary>
        /// Copia i dati di fatturazione della licenza nei dati anagrafici dell'amministratore
        /// (gli stessi campi che copia il comando "Copia da dati licenza" del profilo).
        /// </summary>
        protected void CopiaCampiLicenzaInCampiAmministratore()
        {
            ragsoc_amm = ragsoc_fatturazione;
            cf_piva_amm = cf_piva_fatturazione;
            indirizzo_amm = indirizzo_fatturazione;
            civico_amm = civico_fatturazione;
            cap_amm = cap_fatturazione;
            comune_amm = comune_fatturazione;
            codice_istat_comune_amm = codice_istat_comune_fatturazione;
            localita_amm = localita_fatturazione;
            provincia_amm = provincia_fatturazione;
            email_amm = email_fatturazione;
            telefono_amm = telefono_fatturazione;
            pec_amm = pec_fatturazione;
        }

        // account PEC / SMTP
        public string descrizione_smtp { get; set; }
        public string nome_mittente_smtp { get; set; }
        public string email_mittente_smtp { get; set; }
        public string indirizzo_risposta_smtp { get; set; }
        public string server_smtp { get; set; }
        public int porta_smtp { get; set; }
        public bool usa_tls_smtp { get; set; }
        public string utente_smtp { get; set; }
        public string password_smtp { get; set; }

        /// <summary>
        /// True quando ci sono i dati minimi per inviare un messaggio: server, porta, utente, password e mittente.
        /// </summary>
        public bool IsAccountPecConfigurato()
        {
            return !string.IsNullOrWhiteSpace(server_smtp) && porta_smtp > 0 &&
                   !string.IsNullOrWhiteSpace(utente_smtp) && !string.IsNullOrEmpty(password_smtp) &&
                   !string.IsNullOrWhiteSpace(email_mittente_smtp);
        }

        // credenziali dei servizi partner
        public string login_tphone { get; set; }
        public string password_tphone { get; set; }
        public string login_qrtime { get; set; }
        public string password_qrtime { get; set; }
        public string login_vmeet { get; set; }
        public string password_vmeet { get; set; }
        public string login_mrdoc { get; set; }
        public string password_mrdoc { get; set; }
        public string login_postalizzazione { get; set; }
        public string password_postalizzazione { get; set; }
        public string url_postalizzazione { get; set; }

        // soggetti fiscali
        public List<CSoggettoFiscale> listaCondominiAmministrati { get; set; } = new List<CSoggettoFiscale>();

        /// <summary>
        /// Soggetti fiscali del profilo, con il nome del profilo (le operazioni scelgono i soggetti per profilo);
        /// con soloSoggettiAbilitati solo quelli attivi.
        /// </summary>
        public List<CSoggettoFiscale> GetListaSoggettiFiscali(bool soloSoggettiAbilitati = false)
        {
            if (listaCondominiAmministrati == null) return new List<CSoggettoFiscale>();
            listaCondominiAmministrati.ForEach(s => s.nomeProfilo = nome);
            return listaCondominiAmministrati.Where(s => !soloSoggettiAbilitati || s.attivo).ToList();
        }

        /// <summary>
        /// Aggiorna i soggetti fiscali con quelli letti dal portale AdE: abbinati per codice fiscale / partita iva
        /// (senza distinguere maiuscole), i presenti vengono aggiornati e riattivati, i nuovi aggiunti.
        /// Il cambio della data di modifica li fa reinviare al crm.
        /// </summary>
        public void AggiornaListaCondominiDaAdE(CConfigurazioneProfiloCaronte pProfilo, List<CSoggettoFiscale> pListaSoggetti)
        {
            if (pListaSoggetti == null) return;
            if (listaCondominiAmministrati == null) listaCondominiAmministrati = new List<CSoggettoFiscale>();

            foreach (CSoggettoFiscale letto in pListaSoggetti.Where(s => !string.IsNullOrEmpty(s.cf_piva)))
            {
                CSoggettoFiscale esistente = listaCondominiAmministrati.FirstOrDefault(c => string.Equals(c.cf_piva, letto.cf_piva, StringComparison.OrdinalIgnoreCase));
                if (esistente == null)
                {
                    esistente = letto;
                    listaCondominiAmministrati.Add(esistente);
                }
                else
                {
                    esistente.nome = letto.nome;
                    esistente.presso = letto.presso;
                    esistente.indirizzo = letto.indirizzo;
                    esistente.civico = letto.civico;
                    esistente.cap = letto.cap;
                    esistente.localita = letto.localita;
                    esistente.comune = letto.comune;
                    esistente.codice_catastale_comune = letto.codice_catastale_comune;
                    esistente.provincia = letto.provincia;
                    esistente.nazione = letto.nazione;
                    if (!string.IsNullOrEmpty(letto.codice_fiscale_rappresentante)) esistente.codice_fiscale_rappresentante = letto.codice_fiscale_rappresentante;
                }
                esistente.attivo = true;
                esistente.eliminato_logicamente = false;
                esistente.dataora_ultima_modifica = DateTime.Now;
                esistente.setTipoAccessoDaTipoProfilo(pProfilo);
                pProfilo.CreaResponsabilePrivacySeNonEsiste(esistente);
            }
        }
    }
}
