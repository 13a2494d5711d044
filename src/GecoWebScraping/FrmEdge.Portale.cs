// Stand-in for the Agenzia delle Entrate portal: the portal can't be reached from this installation and no
// page or selector of it is in the source, so each member answers, for every subject or request it is
// given, an outcome saying that the portal is not reachable. No data and no files are produced.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using GecoWebScraping.Classi;

namespace GecoWebScraping
{
    public partial class FrmEdge
    {
        internal const string PORTALE_NON_RAGGIUNGIBILE = "il portale dell'Agenzia delle Entrate non è raggiungibile da questa installazione";

        /// <summary>
        /// Esito di errore con un sotto esito per ogni identificativo ricevuto (soggetto, profilo o richiesta)
        /// </summary>
        internal static CEsitoOperazione EsitoPortaleNonRaggiungibile(string pServizio, IEnumerable<string> pIdentificativi)
        {
            CEsitoOperazione esito = new CEsitoOperazione(EsitoOperazioneEnum.Errore, TipoErroreEnum.ErroreLoginPortale, "");
            int nonElaborati = 0;
            foreach (string identificativo in pIdentificativi)
            {
                esito.AggiungiEsitoSoggetto(identificativo, EsitoOperazioneEnum.Errore, TipoErroreEnum.ErroreLoginPortale, $"{pServizio}: {PORTALE_NON_RAGGIUNGIBILE}", true);
                nonElaborati++;
            }
            esito.descrizione = $"{pServizio}: {PORTALE_NON_RAGGIUNGIBILE}" + (nonElaborati > 0 ? $" ({nonElaborati} non elaborati)" : "");
            return esito;
        }

        public Task<CEsitoOperazione> VerificaAutenticazioneAsync(string pUtente, string pPassword, string pPin, CancellationTokenSource pCts, int pTimeout, bool pMostraBrowser, TipoLoginEnum pTipoLogin, bool pFlag, bool pDeterminaScadenzaPwd)
        {
            // Non autenticato: nessuna data di scadenza password in datoAggiuntivo
            return Task.FromResult(new CEsitoOperazione(EsitoOperazioneEnum.Errore, TipoErroreEnum.ErroreLoginPortale, $"Utente {pUtente} non autenticato: {PORTALE_NON_RAGGIUNGIBILE}"));
        }

        public CEsitoOperazione OttieniFileF24Sync(string pUtente, string pPassword, string pPin, string pCfPiva, string pArg5, DateTime pDallaData, DateTime pAllaData, TipoFileF24Enum pTipoFile, FormatoFile pFormato, CancellationTokenSource pCts, string pCodiceLicenza, string pPasswordLicenza, bool pAbilitaControlloServizi, TipoLoginEnum pTipoLogin, bool pMostraBrowser, bool pFlag)
        {
            return EsitoPortaleNonRaggiungibile("Scarico F24", new[] { pCfPiva });
        }

        public CEsitoOperazione OttieniFattureXMLSync(string pUtente, string pPassword, string pPin, DateTime pDallaData, DateTime pAllaData, List<string> pListaCfPiva, List<string> pDatiSugeco, List<string> pRegistraPrimaNota, CancellationTokenSource pCts, string pCodiceLicenza, string pPasswordLicenza, bool pFlag1, int pTimeout, List<string> pNomiFilesDaElaborare, bool pMostraBrowser, bool pFlag2, bool pEscludiSdiTmax, bool pFlag3, bool pCreaCartellaPerSoggetto, TipoLoginEnum pTipoLogin, string pCartella, bool pFlag4, bool pFattureEmesse)
        {
            return EsitoPortaleNonRaggiungibile("Scarico fatture elettroniche", pListaCfPiva);
        }

        public CEsitoOperazione OttieniFileCertificazioniSync(string pUtente, string pPassword, string pPin, string pCodiceSegreto, List<CSoggettoFiscale> pSoggetti, int pAnno, FormatoFile pFormato, CancellationTokenSource pCts, string pCodiceLicenza, string pPasswordLicenza, bool pAbilitaControlloServizi, TipoLoginEnum pTipoLogin, bool pMostraBrowser, bool pFlag, int pTimeout)
        {
            return EsitoPortaleNonRaggiungibile($"Certificazioni CU {pAnno}", pSoggetti.Select(s => s.cf_piva));
        }

        public CEsitoOperazione VerificaDatiCatastaliSync(string pUtente, string pPassword, string pPin, string pCodiceSegreto, List<CDatiCatastali_Richiesta> pLista, CancellationTokenSource pCts, string pCodiceLicenza, string pPasswordLicenza, bool pAbilitaControlloServizi, TipoLoginEnum pTipoLogin, bool pMostraBrowser, bool pFlag, object pArg13, int pTimeout)
        {
            return EsitoPortaleNonRaggiungibile("Verifica dati catastali", pLista.Select(r => r.codiceFiscale));
        }
    }
}
