/*
 * Points XDG_CONFIG_HOME at a fresh temporary folder for each test, so the user folder and the
 * database inside it resolve there, and starts every test from a new empty CConfigurazione in
 * AppCaronte.Session. Tests write profiles and subjects through
 * CComuniStatiche.SalvaConfigurazione or the migration classes and read them back with
 * CLiteDB.CaricaConfigurazioneDaDB, comparing field by field. RigheConfigurazione counts the rows
 * of the configurazione collection to show how many rows the saves left. Dispose restores the
 * variable and deletes the folder, so no data carries over between tests.
 */
using System;
using System.IO;
using System.Linq;
using CodicePerDLL.Classi.Dati;
using GecoWebScraping.Classi;
using GecoWebScraping.Classi.Dati;
using TestScrapingLauncher.Classi;
using TestScrapingLauncher.Classi.Automapper.Dto;
using TestScrapingLauncher.Classi.Migrations;
using Xunit;

namespace TestScrapingLauncher.Tests
{
    /// <summary>
    /// Profili, soggetti fiscali e il loro salvataggio in caronte.db, in una cartella utente temporanea.
    /// </summary>
    public class ProfiliTests : IDisposable
    {
        private readonly string _cartella;
        private readonly string _xdgPrecedente;

        public ProfiliTests()
        {
            _cartella = Path.Combine(Path.GetTempPath(), "profili_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(_cartella);
            _xdgPrecedente = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", _cartella);
            // Fails the test before anything is written if the user folder does not resolve under
            // the temporary folder, so this test does not write into the real user configuration.
            Assert.StartsWith(_cartella, CUtility.GetPercorsoCartellaUtenteWindows());
            AppCaronte.Session.settings = new CConfigurazione();
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", _xdgPrecedente);
            // The recursive delete removes the database and any OldConfig archive the test left
            // behind.
            Directory.Delete(_cartella, true);
        }

        private static CSoggettoFiscale Soggetto(string pNome, string pCfPiva, DateTime? pInvioCrm = null)
        {
            // Subjects start active; pInvioCrm sets the last CRM send time, which the duplicate
            // tests use to choose the copy to keep.
            return new CSoggettoFiscale(pNome, pCfPiva) { attivo = true, dataora_ultimo_invio_crm = pInvioCrm };
        }

        private static CConfigurazioneProfiloCaronte Profilo(string pNome, params CSoggettoFiscale[] pSoggetti)
        {
            // The licence code is the name prefixed with LIC-, so Profilo("Caf") gets LIC-Caf.
            var profilo = new CConfigurazioneProfiloCaronte() { nome = pNome, codice_licenza = "LIC-" + pNome, password_licenza = "pwd" };
            profilo.listaCondominiAmministrati.AddRange(pSoggetti);
            return profilo;
        }

        private static int RigheConfigurazione()
        {
            // Reads the collection through a connection of its own, opened and disposed per call.
            using (var db = CLiteDB.getLiteDBConnection())
                return db.GetCollection<CConfigurazioneDTO>("configurazione").Count();
        }

        [Fact]
        public void DueProfiliConISoggettiSonoSalvatiERiletti()
        {
            var condominio = Soggetto("Condominio Aurora", "80012345678");
            condominio.indirizzo = "Via Roma";
            condominio.civico = "3";
            condominio.accedi_comeEnum = AccediCome_Enum.Fornitore;
            condominio.dataora_ultima_modifica = new DateTime(2024, 3, 1, 10, 30, 0);
            condominio.responsabili_privacy.Add(new CResponsabilePrivacy() { TipoResponsabile = TipoResponsabilePrivacy_Enum.Esterno, Ordine = 1, RagioneSociale = "Studio Rossi", CodiceFiscale = "RSRLWX43Y41X667P" });
            var amm = Profilo("Amministrazioni", condominio, Soggetto("Condominio Sole", "80098765432"));
            amm.tipologiaUtenzaEnum = TipologiaUtenza_Enum.amm;
            amm.porta_smtp = 465;
            amm.dataora_scadenza_password = new DateTime(2025, 6, 30);
            var caf = Profilo("Caf", Soggetto("Bianchi Srl", "01234567890"));
            caf.tipologiaUtenzaEnum = TipologiaUtenza_Enum.CafCommercialista;

            var settings = AppCaronte.Session.settings;
            settings.lstProfili.Add(amm);
            settings.lstProfili.Add(caf);
            // The nested initializer adds Caf to the list CUltimiParametriLancio already holds;
            // after reload it is checked as a one-item list.
            settings.dictUltimiParametriLancio.Add(OperazioniDisponibiliEnum.downloadFattureElettroniche, new CUltimiParametriLancio() { Anno = 2023, listaNomiProfili = { "Caf" } });
            CComuniStatiche.SalvaConfigurazione();
            // un secondo salvataggio sostituisce la riga unica
            settings.timeout = 77;
            // Changing timeout between the saves shows that the second save replaces the first:
            // one row, holding 77.
            CComuniStatiche.SalvaConfigurazione();

            CConfigurazione letta = CLiteDB.CaricaConfigurazioneDaDB();

            Assert.Equal(1, RigheConfigurazione());
            Assert.Equal(77, letta.timeout);
            Assert.Equal(new[] { "Amministrazioni", "Caf" }, letta.lstProfili.Select(p => p.nome));
            var ammLetto = letta.lstProfili[0];
            Assert.Equal(TipologiaUtenza_Enum.amm, ammLetto.tipologiaUtenzaEnum);
            // CafCommercialista reads back as the string CAF, and a profile with no password
            // expiry set reads back DateTime.MinValue.
            Assert.Equal("CAF", letta.lstProfili[1].tipologiaUtenza);
            Assert.Equal(DateTime.MinValue, letta.lstProfili[1].dataora_scadenza_password);
            Assert.Equal(465, ammLetto.porta_smtp);
            Assert.Equal(new DateTime(2025, 6, 30), ammLetto.dataora_scadenza_password);
            Assert.Equal(new[] { "80012345678", "80098765432" }, ammLetto.listaCondominiAmministrati.Select(s => s.cf_piva));
            var condominioLetto = ammLetto.listaCondominiAmministrati[0];
            // indirizzo_con_civico joins street and number with a comma and a space: Via Roma and
            // 3 give Via Roma, 3.
            Assert.Equal("Via Roma, 3", condominioLetto.indirizzo_con_civico);
            Assert.Equal(AccediCome_Enum.Fornitore, condominioLetto.accedi_comeEnum);
            Assert.Equal(new DateTime(2024, 3, 1, 10, 30, 0), condominioLetto.dataora_ultima_modifica);
            Assert.Null(condominioLetto.dataora_ultimo_invio_crm);
            Assert.Equal("Studio Rossi", condominioLetto.responsabili_privacy.Single().RagioneSociale);
            Assert.Equal(TipoResponsabilePrivacy_Enum.Esterno, condominioLetto.responsabili_privacy.Single().TipoResponsabile);
            Assert.Equal("Bianchi Srl", letta.lstProfili[1].listaCondominiAmministrati.Single().nome);
            Assert.Equal(2023, letta.dictUltimiParametriLancio[OperazioniDisponibiliEnum.downloadFattureElettroniche].Anno);
            Assert.Equal(new[] { "Caf" }, letta.dictUltimiParametriLancio[OperazioniDisponibiliEnum.downloadFattureElettroniche].listaNomiProfili);
        }

        [Fact]
        public void IlDurcDiUnFornitoreSiRileggePerCodiceFiscale()
        {
            var durc = new CDurcFornitori() { CodiceFiscalePiva = "01234567890", Descrizione = "Edil Srl", Stato = CStatoDurcFornitoreEnum.Durc_In_Corso_Di_Validita, DataScadenza = new DateTime(2025, 1, 31), NomeFile = "01234567890_durc.pdf" };
            using (var db = CLiteDB.getLiteDBConnection())
            {
                var mapper = CAutomapperConfig.getAutomapperConf().CreateMapper();
                // The record is written straight into durcCollection as its DTO, mapped with the
                // AutoMapper configuration, so only the read path of CGestioneDurc is exercised.
                db.GetCollection<CDurcFornitoriDTO>("durcCollection").Insert(mapper.Map<CDurcFornitoriDTO>(durc));
            }

            var letto = new CGestioneDurc().getInfoDurc("01234567890").datoAggiuntivo as CDurcFornitori;
            var mai = new CGestioneDurc().getInfoDurc("RSRLWX43Y41X667P").datoAggiuntivo as CDurcFornitori;

            Assert.Equal("Edil Srl", letto.Descrizione);
            // The state stored as Durc_In_Corso_Di_Validita reads back equal to
            // RegolareInCorsoDiValidita.
            Assert.Equal(CStatoDurcFornitoreEnum.RegolareInCorsoDiValidita, letto.Stato);
            Assert.Equal(new DateTime(2025, 1, 31), letto.DataScadenza);
            Assert.Equal("01234567890_durc.pdf", letto.NomeFile);
            // A code that was never stored still yields an object, carrying the requested code and
            // Durc_Mai_Richiesto, rather than null.
            Assert.Equal("RSRLWX43Y41X667P", mai.CodiceFiscalePiva);
            Assert.Equal(CStatoDurcFornitoreEnum.Durc_Mai_Richiesto, mai.Stato);
        }

        [Fact]
        public void LaVecchiaConfigurazioneJsonVaNelDbEVieneSpostata()
        {
            string percorsoJson = AppSettings<CConfigurazione>.PercorsoFileConfigurazione;
            // JSON in the older file format: usaAttesaDOMInveceDiCompleted is false here and
            // tipologiaUtenzaEnum is the number 1.
            File.WriteAllText(percorsoJson, @"{""timeout"":45,""versioneDB"":"""",""usaAttesaDOMInveceDiCompleted"":false,
                ""dictUltimiParametriLancio"":{""downloadTributiF24"":{""Anno"":2022,""listaCfSoggetti"":[""80012345678""]}},
                ""lstProfili"":[{""nome"":""Studio"",""codice_licenza"":""L1"",""tipologiaUtenzaEnum"":1,""porta_smtp"":587,
                    ""listaCondominiAmministrati"":[{""nome"":""Condominio Aurora"",""cf_piva"":""80012345678"",""attivo"":true}]}]}");

            // risponde "Sì" alla domanda di conversione
            CEsitoOperazione esito;
            // MigrazioneDaVersioneJSON asks its question through a modal dialog. This WinForms
            // timer ticks every 200 ms on the UI thread while the dialog pumps messages. Setting
            // DialogResult on each open modal form closes it with Yes.
            using (var timer = new System.Windows.Forms.Timer() { Interval = 200 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (var f in System.Windows.Forms.Application.OpenForms.Cast<System.Windows.Forms.Form>().Where(f => f.Modal).ToList())
                        f.DialogResult = System.Windows.Forms.DialogResult.Yes;
                };
                timer.Start();
                esito = CComuniStatiche.MigrazioneDaVersioneJSON();
            }

            Assert.True(esito.IsOk, esito.descrizione);
            // After migration the JSON file is gone from its place, and exactly one copy sits in
            // OldConfig under a configurazione_*.json name.
            Assert.False(File.Exists(percorsoJson));
            Assert.Single(Directory.GetFiles(Path.Combine(CUtility.GetPercorsoCartellaUtenteWindows(), "OldConfig"), "configurazione_*.json"));
            CConfigurazione letta = CLiteDB.CaricaConfigurazioneDaDB();
            Assert.Equal(45, letta.timeout);
            // Reads back true although the JSON held false, so the migration sets this flag
            // instead of copying it.
            Assert.True(letta.usaAttesaDOMInveceDiCompleted);
            Assert.Equal(2022, letta.dictUltimiParametriLancio[OperazioniDisponibiliEnum.downloadTributiF24].Anno);
            var profilo = letta.lstProfili.Single();
            Assert.Equal("L1", profilo.codice_licenza);
            // The number 1 in the JSON maps to amm.
            Assert.Equal(TipologiaUtenza_Enum.amm, profilo.tipologiaUtenzaEnum);
            Assert.Equal(587, profilo.porta_smtp);
            Assert.Equal("Condominio Aurora", profilo.listaCondominiAmministrati.Single().nome);
        }

        [Fact]
        public void ISoggettiDoppiSonoEliminatiTenendoLUltimoInviato()
        {
            // Within the first profile three subjects share 80012345678: one sent in 2023, one
            // sent in 2024 and one never sent; the 2024 copy is the most recent send.
            var recente = Soggetto("Aurora (ultimo invio)", "80012345678", new DateTime(2024, 5, 1));
            var profilo = Profilo("Amministrazioni", Soggetto("Aurora", "80012345678", new DateTime(2023, 1, 1)), recente,
                Soggetto("Sole", "80098765432"), Soggetto("Aurora mai inviato", "80012345678"));
            // A second profile also holds 80012345678, and elimination leaves its single copy in
            // place.
            var altro = Profilo("Altro", Soggetto("Aurora", "80012345678"));
            AppCaronte.Session.settings.lstProfili.AddRange(new[] { profilo, altro });
            // each double once, all but the last sent
            Assert.Equal(new[] { "Aurora", "Aurora mai inviato" }, CComuniStatiche.TrovaDuplicati().Select(s => s.nome));

            // Removes the duplicates from the profile lists in place and persists the result,
            // which is why the reloaded first profile also holds two subjects.
            new CGestoreMigrations(null).EliminaEventualiSoggettiDoppi();

            Assert.Equal(new[] { recente.nome, "Sole" }, profilo.listaCondominiAmministrati.Select(s => s.nome));
            Assert.Single(altro.listaCondominiAmministrati);
            Assert.Equal(2, CLiteDB.CaricaConfigurazioneDaDB().lstProfili[0].listaCondominiAmministrati.Count);
        }

        [Theory]
        [InlineData("", true)]
        [InlineData("0.9.5.0", true)]
        [InlineData("1.0.0.0", false)]
        [InlineData("3.1.0.0", false)]
        public void LaMigrationAvvieneSoloDaUnDbPiuVecchio(string pVersioneDB, bool pMigrato)
        {
            // Each case starts from a profile holding the same subject twice, so a migration that
            // ran leaves one subject.
            var settings = AppCaronte.Session.settings;
            settings.versioneDB = pVersioneDB;
            settings.lstProfili.Add(Profilo("Amministrazioni", Soggetto("Aurora", "80012345678"), Soggetto("Aurora", "80012345678")));

            new CGestoreMigrations(null).EseguiMigration(pVersioneDB, "1.0.0.0");

            Assert.Equal(pMigrato ? 1 : 2, settings.lstProfili[0].listaCondominiAmministrati.Count);
            Assert.Equal(pMigrato ? "1.0.0.0" : pVersioneDB, settings.versioneDB);
            Assert.Equal(pMigrato ? 1 : 0, RigheConfigurazione());
            // A migration that ran also saves the configuration, with versioneDB set to the
            // target.
            if (pMigrato) Assert.Equal("1.0.0.0", CLiteDB.CaricaConfigurazioneDaDB().versioneDB);
        }

        [Theory]
        [InlineData("80012345678", "80012345678")]
        [InlineData(" 1234567890 ", "01234567890")]
        [InlineData("rssmra80a01h501u", "RSRLWX43Y41X667P")]
        [InlineData("", "")]
        [InlineData(null, "")]
        public void IlCodiceDelSoggettoDipendeDalTipo(string? pCfPiva, string pAtteso)
        {
            // The input is trimmed and upper-cased, and the ten digits of " 1234567890 " gain a
            // leading zero to make 01234567890; null and empty both give an empty string.
            Assert.Equal(pAtteso, new CSoggettoFiscale("Soggetto", pCfPiva).getPivaCFInBaseATipo());
        }
    }
}
