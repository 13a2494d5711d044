using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace TestScrapingLauncher.Classi.API
{
    /// <summary>
    /// Pratiche DURC da verificare sul portale INAIL, lette dal servizio durc della sessione (url_api_durc), e loro
    /// esiti restituiti allo stesso servizio: durc non presente, oppure il file del durc trovato.
    /// </summary>
    public class CRestApiHelperDurc
    {
        private static CRichiestaWebService Richiesta(string pNomeWebService)
        {
            return new CRichiestaWebService(pNomeWebService) { urlBase = AppCaronte.Session.settings.url_api_durc };
        }

        /// <summary>
        /// null se il servizio non risponde o la risposta non è valida.
        /// </summary>
        public async Task<List<CApiDurcElencoPraticheResponse>> GetElencoPratiche(CancellationToken pToken)
        {
            try
            {
                pToken.ThrowIfCancellationRequested();
                return JsonConvert.DeserializeObject<List<CApiDurcElencoPraticheResponse>>(await Richiesta("/inail/pratiche").GetAsync());
            }
            catch (Exception)
            {
                return null;
            }
        }

        public Task<(bool, string)> DurcNonPresente(string pCf, CancellationToken pToken)
        {
            return Invia(Richiesta("/inail/durc_non_presente").AggiungiParametro("cf", pCf, TipoParametroEnum.normale), pToken);
        }

        public Task<(bool, string)> UploadDurc(string pPercorsoFile, CancellationToken pToken)
        {
            return Invia(Richiesta("/inail/durc").AggiungiParametro("file", pPercorsoFile, TipoParametroEnum.file), pToken);
        }

        private static async Task<(bool, string)> Invia(CRichiestaWebService pRichiesta, CancellationToken pToken)
        {
            try
            {
                pToken.ThrowIfCancellationRequested();
                return (true, await pRichiesta.PostAsync());
            }
            catch (Exception ex)
            {
                return (false, string.Format("Errore durante la chiamata a {0}: {1}", pRichiesta.urlCompleto, ex.Message));
            }
        }
    }
}
