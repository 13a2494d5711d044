/*
 * Checks licence handling against a CRM server fixture whose licence server refuses every request:
 * the constructor points the session's communications manager at the fixture URL before each test.
 * The tests cover the wizard's interactive check, loading licences into a configuration, the
 * profile choice step of a launch (reached through the LancioCed subclass, which exposes protected
 * members), and the table of service codes each operation needs. The xUnit collection shares the
 * CrmServerFixture among its tests and runs them one after another, which matters because they all
 * change the global AppCaronte.Session.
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
    /// The licence checks as the program meets them, against the CRM replacement (its licence server always refuses).
    /// </summary>
    [Collection("CrmServer")]
    public class LicenzaTests
    {
        /// <summary>
        /// xUnit injects the shared fixture, and each test instance replaces the session's
        /// communications manager, so every licence call goes to the fixture's URL.
        /// </summary>
        public LicenzaTests(CrmServerFixture pCrm)
        {
            AppCaronte.Session.GestoreComunicazioni = new CComunicazioni { urlBaseCrmTMaxLab = pCrm.Url };
        }

        /// <summary>
        /// The name and password are derived from the licence code: "C01" gives name "Studio C01"
        /// and password "pwdC01"; the profile starts enabled so the tests can see it turned off.
        /// </summary>
        private static CConfigurazioneProfiloCaronte Profilo(string pCodiceLicenza) => new CConfigurazioneProfiloCaronte
        {
            nome = "Studio " + pCodiceLicenza, codice_licenza = pCodiceLicenza, password_licenza = "pwd" + pCodiceLicenza, abilitato = true
        };

        /// <summary>
        /// Operazione per arrivare al passo di scelta del profilo del lancio.
        /// </summary>
        private class LancioCed : CLCed
        {
            /// <summary>
            /// Sets only the state the profile choice reads, the settings and the operation type,
            /// so SceltaProfili can be reached without a full launch.
            /// </summary>
            public LancioCed(CConfigurazione pSettings)
            {
                settings = pSettings;
                TipoOperazione = OperazioniDisponibiliEnum.ced;
            }
            /// <summary>
            /// Exposes the protected profile-choice step and the size of its result list to the
            /// test.
            /// </summary>
            public Task<bool> Scelta() => SceltaProfili();
            public int ProfiliDaElaborare => profiliDaElaborare.Count;
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)] // the Options "Demo" box, which the wizard passes on to the manager
        public async Task WizardLicenceStepIsRefused(bool pAttivaGestioneLicenze)
        {
            // Both values of the third argument are expected to give the same refusal.
            var gestore = new CGestoreLicenze("W01", "pwdW01", pAttivaGestioneLicenze);

            CEsitoOperazione esito = await gestore.VerificaLicenzaConMessaggiInterattivi();

            Assert.NotEqual(EsitoOperazioneEnum.OK, esito.esito);
            // A refused licence still counts as loaded, but with an empty service list.
            Assert.True(gestore.datiLicenza.datiLicenzaCaricati);
            Assert.Empty(gestore.datiLicenza.lstServizi);
            // ogni operazione resta negata; la scelta di un profilo senza operazione chiede solo codice e password
            var operazioni = Enum.GetValues(typeof(OperazioniDisponibiliEnum)).Cast<OperazioniDisponibiliEnum>().ToList();
            // Assert.Single returns the one operation that passes the check with a null profile,
            // which must be nonDefinito.
            Assert.Equal(OperazioniDisponibiliEnum.nonDefinito, Assert.Single(operazioni, o => gestore.OperazioneConsentita(o, null)));
            // With an empty password even nonDefinito is refused.
            Assert.False(new CGestoreLicenze("W01", "", pAttivaGestioneLicenze).OperazioneConsentita(OperazioniDisponibiliEnum.nonDefinito, null));
        }

        [Fact]
        public async Task LoadingLicencesDisablesProfilesAndGrantsNoOperation()
        {
            var profilo = Profilo("C01");
            var settings = new CConfigurazione();
            settings.lstProfili.Add(profilo);
            // A profile without a licence code is included to show that the allowed operations
            // over the whole list are still only nonDefinito.
            settings.lstProfili.Add(new CConfigurazioneProfiloCaronte { nome = "Senza licenza" });

            await settings.CaricaDatiLicenza(true);

            // After a refused load, the licensed profile is disabled and not marked demo.
            Assert.False(profilo.abilitato);
            Assert.False(profilo.demo);
            Assert.Equal(OperazioniDisponibiliEnum.nonDefinito, Assert.Single(CGestoreLicenze.GetOperazioniConsentite(settings.lstProfili)));
            var soggetto = new CSoggettoFiscale("Condominio Aurora", "80012340011");
            // Checking a subject against the disabled profile yields a WARNING for that subject
            // rather than passing it.
            var verifica = new CLInvioCU().VerificaSoggettiAttivi(profilo, new List<CSoggettoFiscale> { soggetto });
            Assert.Equal(EsitoOperazioneEnum.WARNING, verifica.listaEsitiSoggetti.Single().esito);
        }

        [Fact]
        public async Task SingleProfileLaunchStopsOnRefusedLicence()
        {
            var profilo = Profilo("L01");
            profilo.gestoreLicenza = new CGestoreLicenze(profilo.codice_licenza, profilo.password_licenza, true);
            // The licence is verified before the launch, so the profile already carries the
            // refused state when profiles are chosen.
            await profilo.gestoreLicenza.VerificaLicenza(false, false);
            var settings = new CConfigurazione();
            settings.lstProfili.Add(profilo);
            CTema temaPrecedente = AppCaronte.Session.tema;
            // The theme is replaced for this launch and restored in finally, even if an assertion
            // fails.
            AppCaronte.Session.tema = new CTema { nome = "QuiCondominioHub" };
            try
            {
                SupportoUi.Esegui(async () =>
                {
                    var lancio = new LancioCed(settings);
                    // The message task is obtained before Scelta runs, and it later yields the
                    // text of the message the launch shows.
                    var messaggio = SupportoUi.ChiudiMessaggio();

                    Assert.False(await lancio.Scelta());
                    Assert.Equal("Servizi non attivati", await messaggio);
                    // After the refusal, no profile is left queued for processing.
                    Assert.Equal(0, lancio.ProfiliDaElaborare);
                });
            }
            finally
            {
                AppCaronte.Session.tema = temaPrecedente;
            }
        }

        [Theory]
        [InlineData(OperazioniDisponibiliEnum.certificazioniAU, "ADECUAZ")]
        [InlineData(OperazioniDisponibiliEnum.verificaDurc, "DURC")]
        [InlineData(OperazioniDisponibiliEnum.downloadDurc, "DURC")]
        [InlineData(OperazioniDisponibiliEnum.privacy, "PRIVACY")]
        [InlineData(OperazioniDisponibiliEnum.invioTelematicoCU, "TELCU")]
        [InlineData(OperazioniDisponibiliEnum.cedFiscale, "CEDFISC")]
        [InlineData(OperazioniDisponibiliEnum.ced, "CED")]
        [InlineData(OperazioniDisponibiliEnum.verificaCatasto, "MRDOC")]
        [InlineData(OperazioniDisponibiliEnum.segnalaErrore, "CAR")]
        [InlineData(OperazioniDisponibiliEnum.nonDefinito)]
        public void ServicesNeededByEachOperation(OperazioniDisponibiliEnum pOperazione, params string[] pServizi)
        {
            var profilo = Profilo("M01");
            profilo.gestoreLicenza = new CGestoreLicenze(profilo.codice_licenza, profilo.password_licenza, true);

            Assert.Equal(pServizi, CGestoreLicenze.getServiziNecessariPerOperazione(pOperazione, profilo));
            // The list overload, called with a null profile, appends the services of each
            // operation in order: ced gives ["CED", "DURC"], nonDefinito gives ["DURC"], and
            // verificaDurc itself gives ["DURC", "DURC"], so duplicates are kept.
            Assert.Equal(pServizi.Concat(new[] { "DURC" }), CGestoreLicenze.getServiziNecessariPerOperazione(new List<OperazioniDisponibiliEnum> { pOperazione, OperazioniDisponibiliEnum.verificaDurc }, null));
        }
    }
}
