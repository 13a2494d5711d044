/*
 * Adds licence-based filtering of operations, import of billing data from a CRM registry response,
 * and creation of privacy responsible entries for a fiscal subject to a configuration profile.
 * Apart from the licence filter, each method reports its outcome as a CEsitoOperazione, and caught
 * exceptions become KO or error outcomes instead of reaching the caller.
 * CreaResponsabilePrivacySeNonEsiste calls EsisteResponsabilePrincipale and then
 * CreaNuovoResponsabile, so an entry is added to the subject only when no external responsible
 * exists yet. Both creation methods act only on condominium administrator profiles.
 */
using CodicePerDLL.Classi.Dati;
using GecoWebScraping.Classi;
using LiteDB;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace TestScrapingLauncher.Classi
{
    public class CConfigurazioneProfiloCaronte : CConfigurazioneProfilo
    {

        /// <summary>
        /// Restituisce la lista delle operazioni permesse da questo profilo attraverso le sue licenze
        /// </summary>
        /// <returns></returns>
        public List<OperazioniDisponibiliEnum> GetListaOperazioniConsentite()
        {
            List<OperazioniDisponibiliEnum> lstLicenze = new List<OperazioniDisponibiliEnum>();

            // With licence management active and no licence manager attached, no operation is
            // permitted and the empty list is returned.
            if (gestoreLicenza == null && AppCaronte.Session.attivaGestioneLicenze)
            {
                return lstLicenze;
            }

            // Every enum value is tested against the licence manager with this profile as context,
            // so the result keeps the enum declaration order and holds only the values that pass.
            foreach (OperazioniDisponibiliEnum operazione in Enum.GetValues(typeof(OperazioniDisponibiliEnum)))
            {
                if (gestoreLicenza.OperazioneConsentita(operazione, this))
                {
                    lstLicenze.Add(operazione);
                }
            }

            return lstLicenze;
        }

        /// <summary>
        /// Excluded from Newtonsoft JSON serialization, so the licence manager is not written out
        /// with the profile.
        /// </summary>
        [JsonIgnore]
        public CGestoreLicenze gestoreLicenza { get; set; }

        public CEsitoOperazione valorizzaDatiAnagraficiDaCrm(CRispostaJsonApiGetAnagraficaDaCrm oggettoAnagrafica)
        {
            CEsitoOperazione esito = new CEsitoOperazione();
            esito.codiceErrore = TipoErroreEnum.nonDefinito;
            esito.esito = EsitoOperazioneEnum.OK;
            esito.descrizione = "";

            //Valorizza campi anagrafici del profilo

            CConfigurazioneProfiloCaronte profiloCaronte = this;
            try
            {
                // An empty or null company name counts as no usable data: the profile is left as
                // it was and the outcome is still OK.
                if (string.IsNullOrEmpty(oggettoAnagrafica.ragione_sociale))
                {
                    return esito;
                }

                profiloCaronte.nome = oggettoAnagrafica.ragione_sociale;

                profiloCaronte.ragsoc_fatturazione = oggettoAnagrafica.ragione_sociale;
                // The fiscal code takes precedence, and the VAT number is used only when the
                // fiscal code is null or empty.
                if (!string.IsNullOrEmpty(oggettoAnagrafica.cf))
                {
                    profiloCaronte.cf_piva_fatturazione = oggettoAnagrafica.cf;
                } else
                {
                    profiloCaronte.cf_piva_fatturazione = oggettoAnagrafica.iva;
                }

                profiloCaronte.email_utente = oggettoAnagrafica.email;
                profiloCaronte.email_fatturazione = oggettoAnagrafica.email;

                profiloCaronte.pec_fatturazione = oggettoAnagrafica.pec;

                profiloCaronte.sdi_fatturazione = oggettoAnagrafica.sdi;

                profiloCaronte.indirizzo_fatturazione = oggettoAnagrafica.indirizzo;
                profiloCaronte.civico_fatturazione = oggettoAnagrafica.civico;
                profiloCaronte.cap_fatturazione = oggettoAnagrafica.cap;
                profiloCaronte.comune_fatturazione = oggettoAnagrafica.comune;
                // The municipality code is looked up from the municipality name, so it depends on
                // that name matching what the lookup knows.
                profiloCaronte.codice_istat_comune_fatturazione = CIstanzaScraping.OttieniCodiceCatastaleDaNome(oggettoAnagrafica.comune);
                profiloCaronte.provincia_fatturazione = oggettoAnagrafica.provincia;
                profiloCaronte.telefono_fatturazione = oggettoAnagrafica.telefono;

                profiloCaronte.codice_variante_caronte = oggettoAnagrafica.profilo;
                // The profile is marked demo when the CRM profile code is DEMOCAR or the demo
                // counter is greater than zero.
                profiloCaronte.demo = oggettoAnagrafica.profilo == "DEMOCAR" || oggettoAnagrafica.demo > 0;

                // The text must match the day-month-year hour:minute:second pattern exactly; any
                // other shape throws, and the catch returns KO with the fields above already
                // overwritten.
                profiloCaronte.data_inserimento = DateTime.ParseExact(oggettoAnagrafica.data_inserimento, "dd-MM-yyyy HH:mm:ss", CultureInfo.InvariantCulture);

                profiloCaronte.codice_variante_caronte = oggettoAnagrafica.profilo;

                // Called only after all imported fields are set, so it works on the values just
                // taken from the CRM.
                base.CopiaCampiLicenzaInCampiAmministratore();
            }
            catch (Exception e)
            {
                // Partial updates are not rolled back: whatever was assigned before the failure
                // stays in the profile.
                esito.esito = EsitoOperazioneEnum.KO;
                esito.descrizione = $"Errore durante la chiamata in cui si importano nel profilo i dati anagrafici del crm ({e})";
                return esito;
            }

            return esito;
        }

        public CEsitoOperazione<bool> EsisteResponsabilePrincipale(CSoggettoFiscale soggettoFiscale)
        {
            try
            {
                // True only when at least one entry has type Esterno; internal entries don't
                // count. A null list throws and becomes an error outcome.
                return CEsitoOperazione<bool>.CreaEsitoOK(soggettoFiscale.responsabili_privacy.FirstOrDefault(x => x.TipoResponsabile == TipoResponsabilePrivacy_Enum.Esterno) != null);
            }
            catch (Exception e)
            {
                return CEsitoOperazione<bool>.CreaEsitoErrore($"Errore imprevisto in '{CUtility.GetFunzioneChiamante("EsisteResponsabilePrincipale")}' {e}");
            }
        }

        /// <summary>
        /// Se non lo trova lo crea direttamente all'interno del soggetto fiscale
        /// </summary>
        /// <param name="soggettoFiscale"></param>
        /// <returns></returns>
        public CEsitoOperazione<bool> CreaResponsabilePrivacySeNonEsiste(CSoggettoFiscale soggettoFiscale)
        {
            try
            {
                // Profiles that are not condominium administrators get a warning outcome and the
                // subject is left unchanged.
                if (tipologiaUtenzaEnum != TipologiaUtenza_Enum.ammcondominio)
                {
                    return CEsitoOperazione<bool>.CreaEsitoAvviso("Il profilo non è di tipo amm. di condomini.");
                }

                // A null list is replaced by an empty one, so the existence check and the later
                // Add both have a list to work on.
                if (soggettoFiscale.responsabili_privacy == null)
                {
                    soggettoFiscale.responsabili_privacy = new List<CResponsabilePrivacy>();
                }

                CEsitoOperazione<bool> esitoEsisteResponsabilePrincipale = EsisteResponsabilePrincipale(soggettoFiscale);
                if (!esitoEsisteResponsabilePrincipale.IsOk)
                {
                    return CEsitoOperazione<bool>.CreaEsitoErrore($"{esitoEsisteResponsabilePrincipale.descrizione}");
                }

                // A new entry is created only when no external responsible exists; otherwise
                // nothing is added and the outcome is still OK with true.
                if (!esitoEsisteResponsabilePrincipale.datoAggiuntivo)
                {
                    CEsitoOperazione<CResponsabilePrivacy> esitoCreazioneNuovoResponsabile = CreaNuovoResponsabile(soggettoFiscale);
                    if (!esitoCreazioneNuovoResponsabile.IsOk)
                    {
                        return CEsitoOperazione<bool>.CreaEsitoAvviso($"Errore durante la creazione del responsabile privacy {esitoCreazioneNuovoResponsabile.descrizione}");
                    }
                    CResponsabilePrivacy nuovoResponsabile = esitoCreazioneNuovoResponsabile.datoAggiuntivo;
                    // Guards against a null entry, so that no null is added to the list.
                    if (nuovoResponsabile != null)
                    {
                        soggettoFiscale.responsabili_privacy.Add(nuovoResponsabile);
                    }
                }

                return CEsitoOperazione<bool>.CreaEsitoOK(true);
            }
            catch (Exception e)
            {
                return CEsitoOperazione<bool>.CreaEsitoErrore($"Errore imprevisto in '{CUtility.GetFunzioneChiamante("CreaResponsabilePrivacySeNonEsiste")}' {e}");
            }
        }

        public CEsitoOperazione<CResponsabilePrivacy> CreaNuovoResponsabile(CSoggettoFiscale soggettoFiscale)
        {
            try
            {
                if (tipologiaUtenzaEnum != TipologiaUtenza_Enum.ammcondominio)
                {
                    // For non-administrator profiles this returns null rather than an outcome; the
                    // caller above never gets here because it checks the same condition first.
                    return null;
                }

                CResponsabilePrivacy nuovoResponsabile = new CResponsabilePrivacy();

                //aggiungo en rigo con il responsabile principale
                if (soggettoFiscale.responsabili_privacy != null)
                {
                    // The order number follows the existing entries, so with two entries already
                    // present the new one gets 3.
                    nuovoResponsabile.Ordine = soggettoFiscale.responsabili_privacy.Count() + 1;
                }
                else
                {
                    nuovoResponsabile.Ordine = 1;
                }

                //verifico responsabili presenti e gli assegno responsabile interno se ce ne sono di piu altrimenti
                //quello nuovo diventa responsabile esterno
                CResponsabilePrivacy responsabileEsterno = soggettoFiscale.responsabili_privacy.FirstOrDefault(x => x.TipoResponsabile == TipoResponsabilePrivacy_Enum.Esterno);
                nuovoResponsabile.TipoResponsabile = responsabileEsterno == null ? TipoResponsabilePrivacy_Enum.Esterno : TipoResponsabilePrivacy_Enum.Interno;
                // Only an external entry is filled from the administrator fields; an internal one
                // keeps just its order and type.
                if (nuovoResponsabile.TipoResponsabile == TipoResponsabilePrivacy_Enum.Esterno)
                {
                    // A 16-character administrator code goes into CodiceFiscale and an
                    // 11-character one into PartitaIVA; any other length leaves both empty.
                    nuovoResponsabile.CodiceFiscale = this.cf_piva_amm.Length == 16 ? this.cf_piva_amm : "";
                    nuovoResponsabile.PartitaIVA = this.cf_piva_amm.Length == 11 ? this.cf_piva_amm : "";
                    nuovoResponsabile.RagioneSociale = this.ragsoc_amm;
                    nuovoResponsabile.Presso = this.presso_amm;
                    nuovoResponsabile.Indirizzo = this.indirizzo_amm;
                    nuovoResponsabile.Civico = this.civico_amm;
                    nuovoResponsabile.CAP = this.cap_amm;
                    nuovoResponsabile.CodiceCatastaleComune = this.codice_istat_comune_amm;
                    nuovoResponsabile.DescrizioneComune = this.comune_amm;
                    nuovoResponsabile.Localita = this.localita_amm;
                    nuovoResponsabile.Provincia = this.provincia_amm;
                    nuovoResponsabile.Nazione = "IT";
                    nuovoResponsabile.Email = this.email_amm;
                    nuovoResponsabile.Telefono = this.telefono_amm;
                    nuovoResponsabile.Cellulare = "";
                }
                return CEsitoOperazione<CResponsabilePrivacy>.CreaEsitoOK(nuovoResponsabile);
            }
            catch (Exception e)
            {
                return CEsitoOperazione<CResponsabilePrivacy>.CreaEsitoErrore($"Errore imprevisto in '{CUtility.GetFunzioneChiamante("CreaNuovoResponsabile")}' {e}");
            }
        }

    }
}
