/*
 * Checks shared domain rules without servers or files. These cover how the control validator
 * reports its state, which spellings of the outcome enums hold the same value and how they are
 * ordered, and how subject outcomes fold into the overall one. They also cover turning an
 * exception into an error, the tax code, VAT number and IBAN checks, and which profiles count as
 * having an expiring password. The last ones check default launch parameters, the CAF profile
 * check and municipality lookups.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using CodicePerDLL.Classi.Dati;
using GecoWebScraping.Classi;
using TestScrapingLauncher.Classi;
using TestScrapingLauncher.Forms.Controlli;
using Xunit;

namespace TestScrapingLauncher.Tests
{
    public class CoreTests
    {
        // The validator returns only errore/successo; each file compares it with its own spelling.
        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void StatoDelValidatoreSiLeggeInOgniGrafia(bool pConErrore)
        {
            using (var pannello = new Panel())
            using (var txt = new TextBox() { Name = "txtCampo" })
            {
                var validatore = new CValidatoreControlli(pannello);
                validatore.AggiungiControllo(txt);
                if (pConErrore) validatore.SetError(txt, "obbligatorio");
                var stato = validatore.StatoErrore;
                // C# compares enum members by their underlying value. KO, ERROR and Errore all
                // match the error state only because they share one number, so giving any of them
                // its own value would break the files listed.
                Assert.Equal(pConErrore, stato == EsitoOperazioneEnum.KO);             // UcProfilo, UcSoggettoFiscale, FrmChiediDurc
                Assert.Equal(pConErrore, stato == EsitoOperazioneEnum.ERROR);          // FrmWizardProfilo
                Assert.Equal(pConErrore, stato == EsitoOperazioneEnum.Errore);         // UcResponsabilePrivacy, UcSceltaAnno
                Assert.Equal(!pConErrore, stato == EsitoOperazioneEnum.OK);
                Assert.Equal(!pConErrore, stato == EsitoOperazioneEnum.ok);            // UcParametriLancioOperazione
                Assert.Equal(!pConErrore, stato == EsitoOperazioneEnum.dati_completi); // UcOpzioni
            }
        }

        // Pairs the files compare across spellings, and the ordering CLFatture, UcProfilo and
        // CLCertificazioniCU rely on (success <= Ok < avviso < errore).
        [Fact]
        public void GrafieDelloStessoEsitoCoincidono()
        {
            // Each pair must keep the same underlying value, because the files named compare a
            // result set under one spelling with the other spelling.
            Assert.Equal(EsitoOperazioneEnum.Successo, EsitoOperazioneEnum.Effettuato);  // CLDatiF24 pre-launch check
            Assert.Equal(EsitoOperazioneEnum.tuttoOK, EsitoOperazioneEnum.OK);           // CLAssociazione, CGestorePEC
            Assert.Equal(EsitoOperazioneEnum.noErr, EsitoOperazioneEnum.OK);             // UcListaDurc
            Assert.Equal(EsitoOperazioneEnum.pronto, EsitoOperazioneEnum.OK);            // CComunicazioni privacy file
            Assert.Equal(EsitoOperazioneEnum.Avviso, EsitoOperazioneEnum.AVVISI);        // CComuniStatiche / UcListaEsiti
            Assert.Equal(EsitoOperazioneEnum.ErroreGestito, EsitoOperazioneEnum.ERRORI); // CGestioneDurc / UcListaEsiti
            Assert.Equal(EsitoOperazioneEnum.ERRORE, EsitoOperazioneEnum.KO);
            // Checks numeric order, not only distinct values, since any comparison of outcomes
            // with < or > depends on WARNING lying between Ok and ERRORE.
            Assert.True(EsitoOperazioneEnum.Ok < EsitoOperazioneEnum.WARNING && EsitoOperazioneEnum.WARNING < EsitoOperazioneEnum.ERRORE);
            Assert.Equal(TipoErroreEnum.NESSUNO, TipoErroreEnum.NessunErore);            // UcListaEsiti hides NESSUNO
            Assert.Equal(TipologiaUtenza_Enum.ammcondominio, TipologiaUtenza_Enum.AmministratoreCondominio);
            Assert.Equal(TipoLoginEnum.nessunoSpid, TipoLoginEnum.Credenziali);
        }

        [Fact]
        public void ResponsabilePrivacyPrincipaleCreatoSoloPerAmministratori()
        {
            var soggetto = new CSoggettoFiscale();
            // The profile's cf_piva_amm is what becomes the created officer's PartitaIVA, as
            // checked below.
            var amministratore = new CConfigurazioneProfiloCaronte() { tipologiaUtenzaEnum = TipologiaUtenza_Enum.amm, cf_piva_amm = "00743110157", ragsoc_amm = "Studio" };
            var esito = amministratore.CreaResponsabilePrivacySeNonEsiste(soggetto);
            Assert.True(esito.IsOk);
            var responsabile = Assert.Single(soggetto.responsabili_privacy);
            // Esterno is the main officer CComunicazioni looks for as resp_protez_dati_esterno
            Assert.Equal(TipoResponsabilePrivacy_Enum.resp_protez_dati_esterno, responsabile.TipoResponsabile);
            Assert.Equal("00743110157", responsabile.PartitaIVA);

            var caf = new CConfigurazioneProfiloCaronte() { tipologiaUtenzaEnum = TipologiaUtenza_Enum.CafCommercialista };
            // This user type gets no officer and an Avviso result, which is not IsOk but is not an
            // error either.
            var avviso = caf.CreaResponsabilePrivacySeNonEsiste(new CSoggettoFiscale());
            Assert.False(avviso.IsOk);
            Assert.Equal(EsitoOperazioneEnum.Avviso, avviso.esito);
        }

        [Fact]
        public void EsitoDelSoggettoPeggioraQuelloGeneraleSoloSeRichiesto()
        {
            var esito = new CEsitoOperazione(EsitoOperazioneEnum.Successo, TipoErroreEnum.NonDefinito, "");
            // The last argument false records A's error in the list without changing the overall
            // outcome.
            esito.AggiungiEsitoSoggetto("A", EsitoOperazioneEnum.Errore, TipoErroreEnum.NonDefinito, "scartato", false, "");
            Assert.Equal(EsitoOperazioneEnum.Successo, esito.esito);   // CLancioOperazioneBase goes on with the valid subjects
            esito.AggiungiEsitoSoggetto("B", EsitoOperazioneEnum.Avviso, TipoErroreEnum.Nessuno, "durc non trovato");
            Assert.Equal(EsitoOperazioneEnum.Avviso, esito.esito);     // CGestioneDurc counts the warnings
            esito.AggiungiEsitoSoggetto(new CEsitoSoggetto() { identificativoSoggetto = "C", esito = EsitoOperazioneEnum.ERRORE });
            // A later OK does not lift the overall outcome: it stays KO after C's ERRORE, which is
            // the same value as KO.
            esito.AggiungiEsitoSoggetto("D", EsitoOperazioneEnum.OK);
            Assert.Equal(EsitoOperazioneEnum.KO, esito.esito);
            // Every subject is kept in insertion order, including A, whose error was not counted.
            Assert.Equal(new[] { "A", "B", "C", "D" }, esito.listaEsitiSoggetti.Select(s => s.identificativoSoggetto));
        }

        [Fact]
        public void EccezioneDiventaErrore()
        {
            var esito = new CEsitoOperazione();
            // A new CEsitoOperazione starts as success. The exception turns it into errore, and
            // the description carries both the exception message and the context text.
            Assert.True(esito.IsOk);
            esito.AssegnaEsitoDaEccezione(new InvalidOperationException("disco pieno"), "Verifica scadenza password");
            Assert.False(esito.IsOk);
            Assert.Equal(EsitoOperazioneEnum.errore, esito.esito);
            Assert.Contains("disco pieno", esito.descrizione);
            Assert.Contains("Verifica scadenza password", esito.descrizione);
        }

        [Theory]
        [InlineData("RSSMRA85T10A562S", true, true)]
        [InlineData("rssmra85t10a562s", true, true)]
        [InlineData("RSSMRA85T10A562T", false, false)]   // wrong check character
        [InlineData("RSSMRA85T10A56", false, false)]
        public void CodiceFiscale(string pCf, bool pValido, bool pAmmessoPerRappresentante)
        {
            // The 16-character personal code ends in a check character computed from the first 15.
            // Changing the final S to T fails, the 14-character code fails, and lowercase passes
            // like uppercase.
            Assert.Equal(pValido, CUtility.VerificaCodiceFiscale(pCf));
            Assert.Equal(pAmmessoPerRappresentante, CUtility.VerificaFormaleCfPiva(pCf, false).IsOk);
            // Passing true asks for a fiscal subject's code, which is accepted only in the
            // 11-digit numeric form, so even a valid personal code is rejected.
            Assert.False(CUtility.VerificaFormaleCfPiva(pCf, true).IsOk);   // a fiscal subject needs the numeric code
        }

        [Theory]
        [InlineData("00743110157", true)]
        [InlineData("12345678903", true)]
        [InlineData("12345678901", false)]   // wrong check digit
        [InlineData("1234567890", false)]
        [InlineData("1234567890A", false)]
        public void PartitaIvaECodiceFiscaleNumerico(string pPiva, bool pValida)
        {
            // The 11th digit checks the first ten. Odd-position digits are added; even-position
            // digits are doubled, with 9 taken off above 9, and added; the check is (10 - total
            // mod 10) mod 10. For 1234567890 that is 25 + 22 = 47, giving 3, so ...903 passes and
            // ...901 fails.
            Assert.Equal(pValida, CUtility.PartitaIvaValida(pPiva));
            Assert.Equal(pValida, CUtility.CodiceFiscaleCondominioValido(pPiva));
            Assert.Equal(pValida, CUtility.VerificaFormaleCfPiva(pPiva, true).IsOk);
        }

        [Theory]
        [InlineData("IT60X0542811101000000123456", true)]
        [InlineData("IT60 X054 2811 1010 0000 0123 456", true)]
        [InlineData("GB82WEST12345698765432", true)]
        [InlineData("IT61X0542811101000000123456", false)]   // wrong check digits
        [InlineData("IT60X054281110100000012345", false)]    // Italian IBAN is 27 characters
        public void Iban(string pIban, bool pValido)
        {
            // Spaces are ignored and a foreign IBAN is accepted. Changing the two check digits
            // fails, and an Italian IBAN one character short of 27 fails.
            Assert.Equal(pValido, CUtility.ibanvalido(pIban));
        }

        [Fact]
        public void ProfiliConPasswordInScadenza()
        {
            // The expiry is set relative to now, so the expected result does not drift as time
            // passes.
            CConfigurazioneProfiloCaronte Profilo(string nome, double giorni, bool spid = false, string pin = "1234") => new CConfigurazioneProfiloCaronte()
            { nome = nome, utente = "U", password = "P", pin = pin, usa_SPID = spid, dataora_scadenza_password = DateTime.Now.AddDays(giorni) };

            var configurazione = new CConfigurazione();
            configurazione.lstProfili.AddRange(new[] { Profilo("tra3", 3), Profilo("tra10", 10), Profilo("scaduta", -1), Profilo("spid", 1, spid: true), Profilo("senzaPin", 1, pin: "") });
            configurazione.lstProfili.Add(new CConfigurazioneProfiloCaronte() { nome = "senzaData", utente = "U", password = "P", pin = "1", dataora_scadenza_password = DateTime.MinValue });

            // Of the six profiles, only the one expiring in 3 days and the one already expired are
            // returned. The one 10 days ahead falls outside the window. The SPID profile, the one
            // with an empty PIN and the one with DateTime.MinValue are left out despite their
            // dates.
            Assert.Equal(new[] { "tra3", "scaduta" }, configurazione.GetProfiliConPasswordScaduta().Select(p => p.nome));
        }

        // Operations that do not set them choose subjects and need AdE credentials.
        [Theory]
        [InlineData(OperazioniDisponibiliEnum.downloadFattureElettroniche, true)]
        [InlineData(OperazioniDisponibiliEnum.certificazioniAU, true)]
        [InlineData(OperazioniDisponibiliEnum.duvri, false)]
        public void ParametriDiLancioPredefiniti(OperazioniDisponibiliEnum pOperazione, bool pSoggettiECredenziali)
        {
            // Only a name, the operation and an empty configuration are passed; the nulls show
            // that the defaults do not need the other arguments.
            var parametri = CLancioOperazioneBase.IstanziaOperazione("prova", pOperazione, null, new CConfigurazione(), null).IstanziaEPrelevaParametriDefault();
            Assert.Equal(pSoggettiECredenziali, parametri.AbilitaSceltaCondomini);
            Assert.Equal(pSoggettiECredenziali, parametri.RichiedeCredenzialiAde);
            Assert.True(parametri.DisabilitaCondominiSenzaLicenza);
        }

        // The secret is not in the source: no profile a user can make is the CAF one.
        [Theory]
        [InlineData(null)]
        [InlineData("")]
        [InlineData("AAAA")]
        [InlineData("MDAwNjQw")]
        public void ControlloCafNonPassaMai(string? pCodiceSegreto)
        {
            var profilo = new CConfigurazioneProfiloCaronte() { codice_licenza = "000640", codiceSegreto = pCodiceSegreto };
            // Whatever secret is supplied, including none, licence 000640 alone does not pass the
            // CIstanzaScraping check, and no supplied value equals the decoded COD_SEG.
            Assert.False(CIstanzaScraping.IsCafDalrinix(profilo));
            Assert.NotEqual(pCodiceSegreto, CUtility.Base64Decode(CDefaultUserData.COD_SEG));
        }

        [Fact]
        public void ComuniDaNomeECodiceCatastale()
        {
            // The name lookup trims surrounding spaces and ignores case. An unknown name gives an
            // empty string, not null, and the reverse lookup gives null for a null code.
            Assert.Equal("H501", CIstanzaScraping.OttieniCodiceCatastaleDaNome(" ROMA "));
            Assert.Equal("", CIstanzaScraping.OttieniCodiceCatastaleDaNome("Atlantide"));
            var milano = CIstanzaScraping.getComuneDaCodiceCatastale("F205");
            Assert.Equal("Milano", milano.nome);
            Assert.Equal("MI", milano.provincia);
            Assert.Null(CIstanzaScraping.getComuneDaCodiceCatastale(null));
        }
    }
}
