/*
 * Runs the work step of single operations without the interface or the licence check.
 * FrmPrincipaleOperazioniFinto implements IFrmPrincipale, recording log lines and the pages asked
 * to open, with most members doing nothing or returning fixed values. LancioOperazioneDiProva
 * creates an operation through the factory, writes its non-public launch state by reflection, and
 * then invokes ElaboraCredenziali and OperazioneAsync. The tests cover parsing a 770 telematic
 * file to CSV, filling a PDF form, the Geco import file, postal dispatch, and password change.
 * Record770 builds the fixed-width records those tests write to temp files.
 */
using GecoWebScraping;
using GecoWebScraping.Classi;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using TestScrapingLauncher.Classi;
using TestScrapingLauncher.Classi.Interfacce;
using TestScrapingLauncher.Classi.Operazioni;
using TestScrapingLauncher.Forms.Controlli;
using Xunit;

namespace TestScrapingLauncher.Tests
{
    /// <summary>
    /// Main window double for the operations' work step: records the log and the pages opened.
    /// </summary>
    internal class FrmPrincipaleOperazioniFinto : IFrmPrincipale
    {
        /// <summary>
        /// The form is never shown; the constructor reads Handle only to create its window handle.
        /// </summary>
        private readonly Form form = new Form();
        public List<string> Log { get; } = new List<string>();
        public List<string> PagineAperte { get; } = new List<string>();

        public FrmPrincipaleOperazioniFinto()
        {
            _ = form.Handle;
            FinestraBrowser = new FrmEdge("prova");
        }

        public FrmEdge FinestraBrowser { get; set; }
        /// <summary>
        /// Members that return null or throw are outside the paths these tests exercise; any call
        /// that reaches a throwing one fails the test.
        /// </summary>
        public RadPanel RenderingZone => null;
        public CGestoreUserControl GestoreUserControl => null;
        public string UltimoNomeProfiloScelto { get; set; }
        public CancellationTokenSource cancellationTokenSource { get; set; } = new CancellationTokenSource();
        public CDatiConnessioneCaronte DatiConnessioneCaronte => null;
        public Form getForm() => form;
        /// <summary>
        /// The colour is ignored; only the text is kept, so tests can search the log.
        /// </summary>
        public void Logga(string pTesto, Color pColore) => Log.Add(pTesto);
        /// <summary>
        /// The URL is recorded instead of being opened, so tests can assert which pages were
        /// requested.
        /// </summary>
        public Task MostraBrowser(string pUrl = "") { PagineAperte.Add(pUrl); return Task.CompletedTask; }
        /// <summary>
        /// Always true, so the pre-launch checks never stop an operation.
        /// </summary>
        public Task<bool> VerificaEInizializzaPreLancio(CConfigurazioneProfiloCaronte profilo, string pFolderName = "") => Task.FromResult(true);
        public void AbilitaDisabilitaComandiInterfaccia(bool pAbilita) { }
        public void AbilitaDisabilitaComandoInterrompi(bool pAbilita) { }
        public void AbilitaDisabilitaControlliInBaseAProfili(bool pAbilita, bool pForza = false) { }
        public void AbilitaDisabilitaMostraBrowserInBaseAProfilo(CConfigurazioneProfiloCaronte pProfilo, bool pAbilitaDisabilita) { }
        public void AbilitaDisabilitaPanelLog(bool pAbilitaDisabilita) { }
        /// <summary>
        /// Purchase prompts always answer false, so nothing is bought.
        /// </summary>
        public Task<bool> AcquistaOperazioni(OperazioniDisponibiliEnum pOperazioneDaPreselezionare) => Task.FromResult(false);
        public Task<bool> AcquistaOperazioni(CConfigurazioneProfiloCaronte profilo, OperazioniDisponibiliEnum pOperazioneDaPreselezionare) => Task.FromResult(false);
        public Task<CEsitoOperazione> CaricaConfigurazione(bool pVerificaSeEsistonoProfili = true) => throw new NotSupportedException();
        public void DoEvents() { }
        public Task<CEsitoOperazione> EstraiCondominiEAggiornaDati(CConfigurazioneProfiloCaronte profilo, IProgress<CProgressoElaborazione> pProgress) => throw new NotSupportedException();
        public (RadSvgImage IconaOperazione, string NomeOperazione) GetIconaNomeOperazione(OperazioniDisponibiliEnum pOperazione) => (null, pOperazione.ToString());
        public void InizializzaProgressoElaborazione(CLancioOperazioneBase pOperazione) { }
        public void InizializzaProgressoElaborazione(string pNomeOperazione) { }
        public Task<CEsitoOperazione> InviaSoggettiACrm(CConfigurazioneProfiloCaronte profilo, IProgress<CProgressoElaborazione> progress = null) => throw new NotSupportedException();
        public void MostraNascondiSpinner(bool pMostra, string pTesto = "") { }
        public void NotificaProgressoElaborazione(int pPercentualeAvanzamento, int pElemento, int pTotaleElementi, string logMessageFormat = "Elaborati {0} di {1}", string dettaglioTenuta = "") { }
        public void ResettaProgressoElaborazione() { }
        public Task<bool> RicaricaDatiLicenze(bool pMessaggiConferma = true) => Task.FromResult(false);
        public void SvuotaLog() => Log.Clear();
        /// <summary>
        /// This is the only member that does real work: it passes the credentials to the browser
        /// window with a 30-second limit and this form's token source.
        /// </summary>
        public Task<CEsitoOperazione> VerificaCredenziali(string pUtente, string pPassword, string pPin, TipoLoginEnum pTipoLogin = TipoLoginEnum.nessunoSpid, bool pDeterminaScadenzaPwd = false) => FinestraBrowser.VerificaAutenticazioneAsync(pUtente, pPassword, pPin, cancellationTokenSource, 30, false, pTipoLogin, true, pDeterminaScadenzaPwd);
        public void SuspendLayout() { }
        public void ResumeLayout() { }
        public bool ControllaLoginBackendEffettuato() => true;
        public void StartThread(OperazioniDisponibiliEnum pOperazione, object pDato, CConfigurazioneProfiloCaronte pProfilo) { }
    }

    /// <summary>
    /// Runs an operation from behind the licence check: the operation is made by the factory as the
    /// button does, the chosen profiles, subjects and extra parameters are set as Esegui sets them,
    /// then ElaboraCredenziali and the work step (OperazioneAsync) run as in Esegui's loop.
    /// </summary>
    internal class LancioOperazioneDiProva
    {
        private const BindingFlags NP = BindingFlags.NonPublic | BindingFlags.Instance;
        public CLancioOperazioneBase Operazione { get; }
        public CParametriLancioOperazioneBase Parametri { get; }
        public FrmPrincipaleOperazioniFinto Form { get; } = new FrmPrincipaleOperazioniFinto();

        public LancioOperazioneDiProva(OperazioniDisponibiliEnum pTipo, List<CConfigurazioneProfiloCaronte> pProfili, List<CSoggettoFiscale> pSoggetti, CRispostaParametriLancio pParametriAggiuntivi = null)
        {
            // The operation is created by the same factory the buttons use, with fresh settings;
            // the name is "Prova " followed by the operation type.
            Operazione = CLancioOperazioneBase.IstanziaOperazione("Prova " + pTipo, pTipo, null, new CConfigurazione(), Form);
            // The default parameter object is kept so tests can cast it to the concrete type and
            // change options before the work step.
            Parametri = Operazione.IstanziaEPrelevaParametriDefault();
            Imposta("profiliDaElaborare", pProfili);
            Imposta("listaSoggettiFiscaliDaElaborare", pSoggetti);
            Imposta("parametriLancioAggiuntivi", pParametriAggiuntivi ?? new CRispostaParametriLancio());
            // esitoGenerale starts as Successo, so a test can see a work step change it, as the
            // password test does.
            Imposta("esitoGenerale", new CEsitoOperazione(EsitoOperazioneEnum.Successo, TipoErroreEnum.NonDefinito, "Prova"));
            Operazione.cancellationTokenSource = new CancellationTokenSource();
        }

        /// <summary>
        /// The member is looked up only among non-public instance members of CLancioOperazioneBase,
        /// first as a field, then as a property, so the name must exist there in one of those
        /// forms.
        /// </summary>
        public void Imposta(string pNome, object pValore)
        {
            var campo = typeof(CLancioOperazioneBase).GetField(pNome, NP);
            if (campo != null) campo.SetValue(Operazione, pValore);
            else typeof(CLancioOperazioneBase).GetProperty(pNome, NP).SetValue(Operazione, pValore);
        }

        /// <summary>
        /// Leggi reads only properties, not fields, of CLancioOperazioneBase.
        /// </summary>
        public T Leggi<T>(string pNome) => (T)typeof(CLancioOperazioneBase).GetProperty(pNome, NP).GetValue(Operazione);

        public async Task<CEsitoOperazione> PassoDiLavoro(CConfigurazioneProfiloCaronte pProfilo)
        {
            try
            {
                // The credential step must end in Successo before the work step runs; its task is
                // awaited through a cast because Invoke returns object.
                var credenziali = await (Task<CCredenzialiCorrenti>)typeof(CLancioOperazioneBase).GetMethod("ElaboraCredenziali", NP).Invoke(Operazione, new object[] { pProfilo });
                Assert.Equal(EsitoOperazioneEnum.Successo, credenziali.Esito.esito);
                // OperazioneAsync is looked up on the runtime type, so the concrete operation's
                // override is the one invoked.
                return await (Task<CEsitoOperazione>)Operazione.GetType().GetMethod("OperazioneAsync", NP).Invoke(Operazione, new object[] { credenziali, pProfilo });
            }
            finally
            {
                // Esegui's loop releases the slot the job's CheckOperazioneInCorso claimed
                typeof(CLancioOperazioneBase).GetField("OperazioniInEsecuzione", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, 0);
            }
        }

        /// <summary>
        /// Every profile gets the same user, password, PIN and fiscal code, with the intermediary
        /// user type.
        /// </summary>
        public static CConfigurazioneProfiloCaronte Profilo(string pNome) =>
            new CConfigurazioneProfiloCaronte { nome = pNome, utente = "UTENTE01", password = "Password1", pin = "1234567890", codice_fiscale = "RSRLWX43Y41X667P", tipologiaUtenzaEnum = TipologiaUtenza_Enum.Intermediario };

        /// <summary>
        /// One subject per fiscal code, tied to the profile through nomeProfilo.
        /// </summary>
        public static List<CSoggettoFiscale> Soggetti(CConfigurazioneProfiloCaronte pProfilo, params string[] pCf) =>
            pCf.Select(cf => new CSoggettoFiscale { cf_piva = cf, nome = "Condominio " + cf, nomeProfilo = pProfilo.nome, codice_fiscale_rappresentante = "VRDLGU70B02F205X" }).ToList();
    }

    public class OperazioniTests
    {
        /// <summary>
        /// A 1900-char record (without CR LF): type, fiscal code, module, then code/value pairs from column 90.
        /// </summary>
        private static string Record770(char pTipo, string pCf, int pModulo, params (string codice, string valore)[] pCampi)
        {
            // For 'B', "80012345678", 1 this is "B", the code padded to 16 characters, then
            // "00000001": 25 characters.
            var record = new StringBuilder(pTipo + pCf.PadRight(16) + pModulo.ToString("D8"));
            // Spaces fill up to index 89, so the first pair starts in column 90.
            record.Append(' ', 89 - record.Length);
            // Each pair takes 24 characters, an 8-character code and a 16-character value; a
            // longer value is not cut and shifts everything after it.
            foreach (var (codice, valore) in pCampi) record.Append(codice.PadRight(8)).Append(valore.PadRight(16));
            // The record is padded to 1897 characters and closed with "A"; PadRight never shortens
            // a longer record.
            return record.ToString().PadRight(1897) + "A";
        }

        [Fact]
        public void Il770DiventaUnCsvConUnaRigaPerModulo()
        {
            string file = Path.GetTempFileName();
            // In the header, the 5 spaces at index 15 are replaced by "77S24" without changing the
            // record's length, and the parser reads it back as CodiceFornitura.
            File.WriteAllText(file, string.Join("\r\n",
                Record770('A', "", 0).Remove(15, 5).Insert(15, "77S24"),
                Record770('B', "80012345678", 1),
                Record770('D', "80012345678", 1, ("DA001001", "BNCLRA75C41L219Y"), ("DA001002", "VIA GIUSEPPE GAR"), ("DA001002", "+IBALDI 12")),
                Record770('D', "80012345678", 1, ("DB001001", "        15000,00")),
                Record770('D', "80012345678", 2, ("DA001001", "RSRLWX43Y41X667P")),
                Record770('Z', "", 0)) + "\r\n");
            var parser = new C770Parser();
            parser.Parse(file);

            Assert.Equal("77S24", parser.CodiceFornitura);
            Assert.Equal("80012345678", parser.CodiceFiscaleDichiarante);
            // The two records of module 1 make one row; a "+" value continues the previous one.
            Assert.Equal(
                "TipoRecord;CodiceFiscale;Modulo;DA001001;DA001002;DB001001\n" +
                "D;80012345678;00000001;BNCLRA75C41L219Y;VIA GIUSEPPE GARIBALDI 12;15000,00\n" +
                "D;80012345678;00000002;RSRLWX43Y41X667P;;\n",
                parser.ToCSV().Replace("\r\n", "\n"));

            // A record that is not 1900 characters long is refused.
            File.WriteAllText(file, Record770('A', "", 0) + "\r\n" + Record770('D', "80012345678", 1).Substring(10) + "\r\n");
            // The same parser is reused with a record cut by 10 characters; Parse must throw
            // FormatException.
            Assert.Throws<FormatException>(() => parser.Parse(file));
            File.Delete(file);
        }

        [Fact]
        public async Task CompilaPdfScriveNeiCampiIValoriDati()
        {
            // a template with three text fields and a check box, as a form PDF holds them
            var modello = new PdfDocument();
            modello.AddPage();
            var campi = new PdfArray(modello);
            // The "note" field receives no value below, so its old value "vecchio" must be left in
            // place; text fields start with the string "vecchio" and the check box starts with the
            // name /Off.
            foreach (var (nome, tipo) in new[] { ("intestatario", "/Tx"), ("codice_fiscale", "/Tx"), ("data_richiesta", "/Tx"), ("urgente", "/Btn"), ("note", "/Tx") })
            {
                var campo = new PdfDictionary(modello);
                campo.Elements.SetName("/FT", tipo);
                campo.Elements.SetString("/T", nome);
                if (tipo == "/Tx") campo.Elements.SetString("/V", "vecchio");
                else campo.Elements.SetName("/V", "/Off");
                // Each field is added as an indirect object and referenced from the /Fields array,
                // and the AcroForm dictionary is placed in the document catalog.
                modello.Internals.AddObject(campo);
                campi.Elements.Add(campo.Reference);
            }
            var form = new PdfDictionary(modello);
            form.Elements["/Fields"] = campi;
            modello.Internals.Catalog.Elements["/AcroForm"] = form;
            // The output path is the temp file's name with ".pdf" appended.
            string file = Path.GetTempFileName(), uscita = file + ".pdf";
            modello.Save(file);

            // The check box is given "si", which must come out as the name /Yes.
            var esito = await new CCompilaPdf().CompilaPdf(file, uscita, new Dictionary<string, string>
                { { "intestatario", "Condominio Aurora" }, { "codice_fiscale", "80012345678" }, { "data_richiesta", "14/12/2026" }, { "urgente", "si" } });

            // If no output file is written, the outcome's description becomes the failure message.
            Assert.True(File.Exists(uscita), esito.descrizione);
            var letti = PdfReader.Open(uscita, PdfDocumentOpenMode.Import).AcroForm.Elements.GetArray("/Fields").Elements;
            Assert.Equal(new[] { "Condominio Aurora", "80012345678", "14/12/2026", "/Yes", "vecchio" },
                Enumerable.Range(0, letti.Count).Select(i => letti.GetDictionary(i).Elements["/V"] is PdfName n ? n.Value : letti.GetDictionary(i).Elements.GetString("/V")));
            File.Delete(file);
            File.Delete(uscita);
        }

        [Fact]
        public async Task ImportDatiGecoScriveIlFileDiImportazioneDalFileTelematico()
        {
            // A new folder for each run avoids clashes with files left by other runs.
            string cartella = Path.Combine(Path.GetTempPath(), "ImportGeco_" + Guid.NewGuid().ToString("N"));
            var profilo = LancioOperazioneDiProva.Profilo("Studio Rossi");
            profilo.ragsoc_amm = "Studio Rossi";
            profilo.listaCondominiAmministrati.Add(new CSoggettoFiscale { cf_piva = "90011112222", nome = "Condominio Aurora", indirizzo = "Via Roma", civico = "3", cap = "20100", comune = "Milano", provincia = "MI" });
            // The expected output folder is the profile's name with an underscore in place of the
            // space.
            Directory.CreateDirectory(Path.Combine(cartella, "Studio_Rossi"));
            string fileTelematico = Path.Combine(cartella, "lavori.txt");
            // D records name one administered condominium and one unknown fiscal code, to compare
            // a filled row with a bare one.
            File.WriteAllText(fileTelematico, string.Join("\r\n",
                Record770('A', "", 0), Record770('B', "90011112222", 1),
                Record770('D', "90011112222", 1, ("DA001001", "X")), Record770('D', "90033334444", 1, ("DA001001", "Y")),
                Record770('Z', "", 0)));
            var lancio = new LancioOperazioneDiProva(OperazioniDisponibiliEnum.importaDatiDaCLPC, new List<CConfigurazioneProfiloCaronte> { profilo }, new List<CSoggettoFiscale>(),
                new CRispostaParametriLancio { FileTelematico = fileTelematico, Cartella = cartella });
            ((CParametriLancioImportDatiGeco)lancio.Parametri).Opzioni.EffettuaVerificaCatasto = true;

            var esito = await lancio.PassoDiLavoro(profilo);

            string[] righe = File.ReadAllLines(Path.Combine(cartella, "Studio_Rossi", "lavori_Geco.csv"));
            Assert.Equal("codice;amministratore;tipo;nome;c_fisc;indirizzo;civico;cap;comune;provincia;nome_cassa1;nome_fondo1", righe[0]);
            // The known condominium is filled from the profile's list; its code is "C" followed by
            // the fiscal code, and the fund columns are fixed texts.
            Assert.Equal("C90011112222;Studio Rossi;;Condominio Aurora;90011112222;Via Roma;3;20100;Milano;MI;Cassa Contanti presso amministratore;Fondo Accantonamento", righe[1]);
            // An unknown fiscal code gets only its code and fiscal code, with every address field
            // empty.
            Assert.Equal("C90033334444;Studio Rossi;;;90033334444;;;;;;Cassa Contanti presso amministratore;Fondo Accantonamento", righe[2]);
            Assert.Equal(3, righe.Length);
            // The file is written; the cadastral check reaches the portal stand-in and leaves a warning.
            Assert.Equal(EsitoOperazioneEnum.Avviso, esito.esito);
            // Each subject appears twice, in the same order both times.
            Assert.Equal(new[] { "90011112222", "90033334444", "90011112222", "90033334444" }, esito.listaEsitiSoggetti.Select(e => e.identificativoSoggetto));
            // The whole folder is removed, including the generated CSV.
            Directory.Delete(cartella, true);
        }

        [Fact]
        public async Task PostalizzazioneApreIlServizioDelProfilo()
        {
            var profilo = LancioOperazioneDiProva.Profilo("Studio Bianchi");
            // The work step must open exactly this URL through MostraBrowser.
            profilo.url_postalizzazione = "https://clienti.documentipostali.it/#/auth/login";
            var lancio = new LancioOperazioneDiProva(OperazioniDisponibiliEnum.postalizzazione, new List<CConfigurazioneProfiloCaronte> { profilo }, new List<CSoggettoFiscale>());
            // Success is checked together with the recorded page, so the page is the only effect
            // checked.
            Assert.True((await lancio.PassoDiLavoro(profilo)).IsOk);
            Assert.Equal(new[] { profilo.url_postalizzazione }, lancio.Form.PagineAperte);

            // Without a chosen service nothing opens and the outcome says so.
            profilo.url_postalizzazione = "";
            // The same operation is run again on the same profile, now with an empty URL.
            var esito = await lancio.PassoDiLavoro(profilo);
            Assert.Equal(EsitoOperazioneEnum.KO, esito.esito);
            // Still a single recorded page, so the second run opened nothing.
            Assert.Single(lancio.Form.PagineAperte);
            // The last log line must name the profile that has no service.
            Assert.Contains("Studio Bianchi", lancio.Form.Log.Last());
        }

        [Fact]
        public async Task CambioPasswordScriveUnEsitoPerProfiloNellEsitoGenerale()
        {
            var conCredenziali = LancioOperazioneDiProva.Profilo("Studio Verdi");
            var conSpid = LancioOperazioneDiProva.Profilo("Studio Neri");
            // The second profile uses SPID, to reach the branch that refuses a profile for missing
            // credentials.
            conSpid.usa_SPID = true;
            var lancio = new LancioOperazioneDiProva(OperazioniDisponibiliEnum.cambiaPassword, new List<CConfigurazioneProfiloCaronte> { conCredenziali, conSpid }, new List<CSoggettoFiscale>());
            ((CParamsCambioPassword)lancio.Parametri).NuovaPassword = "NuovaPassword2";

            // Both steps run on the same operation, so their outcomes collect in esitoGenerale in
            // call order.
            await lancio.PassoDiLavoro(conCredenziali);
            await lancio.PassoDiLavoro(conSpid);

            var esitoGenerale = lancio.Leggi<CEsitoOperazione>("esitoGenerale");
            // The overall outcome turns from Successo to Errore once the profiles fail.
            Assert.Equal(EsitoOperazioneEnum.Errore, esitoGenerale.esito);
            Assert.Equal(new[] { "Studio Verdi", "Studio Neri" }, esitoGenerale.listaEsitiSoggetti.Select(e => e.identificativoSoggetto));
            // The first profile fails because the portal cannot be reached, the second because of
            // the missing-credentials rule.
            Assert.Contains("non è raggiungibile", esitoGenerale.listaEsitiSoggetti[0].descrizione);
            Assert.Contains("non ha utente, password e codice pin", esitoGenerale.listaEsitiSoggetti[1].descrizione);
            // The stored password is unchanged, since no change went through.
            Assert.Equal("Password1", conCredenziali.password);
        }
    }
}
