/*
 * Runs single portal operations through LancioOperazioneDiProva for one shared profile and checks
 * the outcomes each work step reports when the tax-agency portal cannot be reached. Lancia builds
 * the launch from the operation type, optional launch parameters and fiscal codes, lets a callback
 * adjust it, runs PassoDiLavoro and returns the outcome. VerificaEsitiPortale then expects an
 * overall Errore with one outcome per identifier, in the given order, each prefixed by the service
 * label and the unreachable-portal message.
 */
using GecoWebScraping.Classi;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using TestScrapingLauncher.Classi;
using Xunit;

namespace TestScrapingLauncher.Tests
{
    /// <summary>
    /// The operations that reach the tax-agency portal, from behind the licence check: each one's work
    /// step gets one outcome per subject or request it sends, computed from its input.
    /// </summary>
    public class PortaleTests
    {
        /// <summary>
        /// Built once and reused by every test; Lancia passes it both as the only profile of the
        /// launch and as the profile whose work step runs.
        /// </summary>
        private static readonly CConfigurazioneProfiloCaronte profilo = LancioOperazioneDiProva.Profilo("Studio Rossi");

        private static async Task<CEsitoOperazione> Lancia(OperazioniDisponibiliEnum pTipo, CRispostaParametriLancio pParametri = null, Action<LancioOperazioneDiProva> pPrepara = null, params string[] pCf)
        {
            var lancio = new LancioOperazioneDiProva(pTipo, new List<CConfigurazioneProfiloCaronte> { profilo }, LancioOperazioneDiProva.Soggetti(profilo, pCf), pParametri);
            // Runs after construction and before the work step, so settings made here, such as
            // soloVerifica, apply to that run.
            pPrepara?.Invoke(lancio);
            return await lancio.PassoDiLavoro(profilo);
        }

        private static void VerificaEsitiPortale(CEsitoOperazione pEsito, string pServizio, params string[] pIdentificativi)
        {
            Assert.Equal(EsitoOperazioneEnum.Errore, pEsito.esito);
            // Assert.Equal on the sequences checks count and order together: two fiscal codes sent
            // means exactly those two identifiers, in that order.
            Assert.Equal(pIdentificativi, pEsito.listaEsitiSoggetti.Select(e => e.identificativoSoggetto));
            Assert.All(pEsito.listaEsitiSoggetti, e => Assert.StartsWith(pServizio + ": il portale dell'Agenzia delle Entrate non è raggiungibile", e.descrizione));
        }

        [Fact]
        public async Task FattureUnEsitoPerSoggettoDelPeriodo()
        {
            // The label shows the period as day/month/year, so 1 January and 31 March 2024 appear
            // as 01/01/2024 and 31/03/2024.
            var periodo = new CRispostaParametriLancio { dallaData = new DateTime(2024, 1, 1), allaData = new DateTime(2024, 3, 31) };
            var esito = await Lancia(OperazioniDisponibiliEnum.downloadFattureElettroniche, periodo, null, "90011112222", "01234567890");
            VerificaEsitiPortale(esito, "Scarico fatture elettroniche dal 01/01/2024 al 31/03/2024", "90011112222", "01234567890");
        }

        [Fact]
        public async Task DatiF24UnEsitoPerSoggetto()
        {
            var esito = await Lancia(OperazioniDisponibiliEnum.downloadTributiF24, new CRispostaParametriLancio { tipoFileF24 = TipoFileF24Enum.compensazioni }, null, "90011112222");
            VerificaEsitiPortale(esito, "Scarico F24 (compensazioni)", "90011112222");
        }

        [Fact]
        public async Task CertificazioniCUSenzaLicenzaEscludeOgniSoggetto()
        {
            // The per-subject licence check inside the work step excludes every subject of a profile
            // with no valid licence, before the portal is reached.
            var esito = await Lancia(OperazioniDisponibiliEnum.certificazioniAU, new CRispostaParametriLancio { Anno = 2024 }, null, "90011112222", "90033334444");
            Assert.Equal(EsitoOperazioneEnum.Errore, esito.esito);
            Assert.StartsWith("Impossibile eseguire l'operazione", esito.descrizione);
            // Two fiscal codes sent give two outcomes, each marked Verificato rather than carrying
            // the portal message.
            Assert.Equal(2, esito.listaEsitiSoggetti.Count);
            Assert.All(esito.listaEsitiSoggetti, e => Assert.Equal(TipoErroreEnum.Verificato, e.codiceErrore));
        }

        [Fact]
        public async Task AssociazioneCondominiEVerificaIncarichi()
        {
            var esito = await Lancia(OperazioniDisponibiliEnum.attivazioneSoggettiFiscali, null, null, "90011112222", "90033334444");
            VerificaEsitiPortale(esito, "Associazione condomini all'incaricato RSSMRA80A01H501U", "90011112222", "90033334444");

            // In verify mode a failed extraction is returned without per-subject outcomes.
            esito = await Lancia(OperazioniDisponibiliEnum.attivazioneSoggettiFiscali, null, l => l.Imposta("soloVerifica", true), "90011112222");
            Assert.Equal(EsitoOperazioneEnum.Errore, esito.esito);
            Assert.Empty(esito.listaEsitiSoggetti);
            Assert.Contains("Verifica incarichi dell'utente UTENTE01", esito.descrizione);
        }

        [Fact]
        public async Task AttivaDelegheUnaRichiestaPerCondominio()
        {
            var esito = await Lancia(OperazioniDisponibiliEnum.attivazioneDeleghe, null, null, "90011112222", "90033334444");
            VerificaEsitiPortale(esito, "Richiesta deleghe", "90011112222", "90033334444");
        }

        [Fact]
        public async Task VerificheCatastoUnEsitoPerRichiesta()
        {
            // No fiscal codes are passed here, yet one outcome is expected, for 90000000000, so
            // this request list does not come from pCf.
            var esito = await Lancia(OperazioniDisponibiliEnum.verificheCatastoGeco);
            VerificaEsitiPortale(esito, "Verifica dati catastali", "90000000000");
        }

        [Fact]
        public async Task DurcDaInailSoloPerIlNostroCaf()
        {
            var esito = await Lancia(OperazioniDisponibiliEnum.durcDaInail);
            Assert.Equal(EsitoOperazioneEnum.Errore, esito.esito);
            // Compared exactly, so any change to this message fails the test.
            Assert.Equal("Operazione disponibile solo per nostro Caf!", esito.descrizione);
        }

        /// <summary>
        /// The associate label ends in a space and is matched with StartsWith, so whatever follows
        /// the space in the real description is not checked.
        /// </summary>
        [Theory]
        [InlineData(OperazioniDisponibiliEnum.associaSDIAssocia, "Associazione codice SDI ")]
        [InlineData(OperazioniDisponibiliEnum.associaSDIVerifica, "Verifica codice SDI associato")]
        public async Task AssociaSDIUnEsitoPerSoggetto(OperazioniDisponibiliEnum pTipo, string pServizio)
        {
            var esito = await Lancia(pTipo, null, null, "90011112222", "90033334444");
            VerificaEsitiPortale(esito, pServizio, "90011112222", "90033334444");
        }
    }
}
