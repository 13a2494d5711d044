/*
 * Tests that drive the program's user controls as a user would: tick rows, highlight a row or
 * press a button, then await the task returned by the control's MostraForm or Mostra. Each test
 * body runs through EseguiInSta on the shared UI thread inside a fresh FrmPrincipaleDiProva, which
 * records whether main commands are enabled and otherwise throws or does nothing. Every test
 * starts showing the control before clicking, because the returned task is still pending until a
 * button completes it. The purchase test also points the global communications manager at the CRM
 * fixture's URL, then reads the orders file that fixture writes once the UI work has ended.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using GecoWebScraping;
using GecoWebScraping.Classi;
using Newtonsoft.Json.Linq;
using Telerik.WinControls;
using Telerik.WinControls.Enumerations;
using Telerik.WinControls.UI;
using TestScrapingLauncher.Classi;
using TestScrapingLauncher.Classi.Interfacce;
using TestScrapingLauncher.Controlli;
using TestScrapingLauncher.Forms.Controlli;
using Xunit;

namespace TestScrapingLauncher.Tests
{
    /// <summary>
    /// Tests in one xUnit collection run one after another, not in parallel, and receive the
    /// collection's CrmServerFixture through the constructor; the purchase test changes static
    /// session state, so running serially keeps it from leaking into concurrent tests.
    /// </summary>
    [Collection("CrmServer")]
    public class UiTests
    {
        /// <summary>
        /// Supplies the server URL and data folder that only the purchase test uses.
        /// </summary>
        private readonly CrmServerFixture _crm;

        public UiTests(CrmServerFixture pCrm)
        {
            _crm = pCrm;
        }

        /// <summary>
        /// Runs pCorpo on the UI thread with a new main window and rethrows what it throws.
        /// </summary>
        private static void EseguiInSta(Func<FrmPrincipaleDiProva, Task> pCorpo)
        {
            // The window is disposed only after pCorpo's task finishes, because the using block
            // sits inside the async lambda that Esegui awaits on the UI thread.
            SupportoUi.Esegui(async () =>
            {
                using (var finestra = new FrmPrincipaleDiProva())
                {
                    // Shown before the body runs, so the user controls placed in its rendering
                    // zone live in a visible window.
                    finestra.Show();
                    await pCorpo(finestra);
                }
            });
        }

        /// <summary>
        /// Searches the whole control tree; Single throws when the name matches no control or
        /// several, and the cast throws when the type differs, so a renamed or duplicated control
        /// fails here rather than later in a confusing way.
        /// </summary>
        private static T Trova<T>(Control pContenitore, string pNome) where T : Control
        {
            return (T)pContenitore.Controls.Find(pNome, true).Single();
        }

        /// <summary>
        /// Builds a profile named "Studio" with one active subject per code, kept in argument
        /// order, e.g. "80000000001" becomes "Condominio 80000000001"; the order asserts rely on
        /// that order.
        /// </summary>
        private static CConfigurazioneProfiloCaronte ProfiloConSoggetti(params string[] pCodiciFiscali)
        {
            var profilo = new CConfigurazioneProfiloCaronte() { nome = "Studio" };
            foreach (var cf in pCodiciFiscali) profilo.listaCondominiAmministrati.Add(new CSoggettoFiscale("Condominio " + cf, cf) { attivo = true });
            return profilo;
        }

        /// <summary>
        /// Ticks the subjects with the given tax codes, as the user does, then presses the named button.
        /// </summary>
        private static void SpuntaEPremi(Control pUc, string pBottone, params string[] pCodiciFiscali)
        {
            // Each item's DataBoundItem must be a CSoggettoFiscale; items whose code is not listed
            // are left as they are, not unticked.
            foreach (ListViewDataItem item in Trova<RadListView>(pUc, "listViewSoggetti").Items)
            {
                if (pCodiciFiscali.Contains(((CSoggettoFiscale)item.DataBoundItem).cf_piva)) item.CheckState = ToggleState.On;
            }
            Trova<RadButton>(pUc, pBottone).PerformClick();
        }

        [Fact]
        public void ListaSoggetti_ProcediRestituisceISoggettiSpuntati_AnnullaNessuno()
        {
            // Shows a root screen first, so that closing the list has a previous control to return
            // to; its task is discarded because it is never completed here.
            EseguiInSta(async finestra =>
            {
                var profilo = ProfiloConSoggetti("80000000001", "80000000002", "80000000003");
                var radice = new UcNotizie(finestra, OperazioniDisponibiliEnum.nonDefinito, finestra) { NascondiChiudi = true };
                _ = radice.MostraForm("", null, OperazioniDisponibiliEnum.nonDefinito, false);

                var lista = new UcListaSoggettiFiscali(finestra, OperazioniDisponibiliEnum.downloadFattureElettroniche, finestra) { listaProfili = new List<CConfigurazioneProfiloCaronte>() { profilo }, AttivaSelezione = true, DisattivaControlloServizi = true };
                var attesa = lista.MostraForm();
                // While the list is open it must be the only visible control in the rendering
                // zone, and main commands must be off.
                Assert.Same(lista, finestra.RenderingZone.Controls.Cast<Control>().Single(x => x.Visible));
                Assert.False(finestra.ComandiAbilitati);
                SpuntaEPremi(lista, "cmdSalva", "80000000001", "80000000003");
                var scelti = await attesa;

                // Only the ticked subjects come back, in list order, each tagged with its
                // profile's name.
                Assert.Equal(new[] { "80000000001", "80000000003" }, scelti.Select(x => x.cf_piva));
                Assert.All(scelti, x => Assert.Equal("Studio", x.nomeProfilo));
                // Verifica stays false because the save button, not the verify button, closed the
                // list.
                Assert.False(lista.Verifica);
                // tornati al controllo precedente, con i comandi di nuovo attivi
                Assert.Same(radice, finestra.RenderingZone.Controls.Cast<Control>().Single());
                Assert.True(finestra.ComandiAbilitati);

                // A fresh list over the same profile: ticking a subject and then cancelling must
                // still yield an empty result.
                lista = new UcListaSoggettiFiscali(finestra, OperazioniDisponibiliEnum.downloadFattureElettroniche, finestra) { listaProfili = new List<CConfigurazioneProfiloCaronte>() { profilo }, AttivaSelezione = true, DisattivaControlloServizi = true };
                attesa = lista.MostraForm();
                SpuntaEPremi(lista, "cmdAnnulla", "80000000002");
                Assert.Empty(await attesa);
            });
        }

        /// <summary>
        /// With the service check disabled both ticked subjects come back (2); with it enabled the
        /// ticks must not take, so the result is empty (0).
        /// </summary>
        [Theory]
        [InlineData(true, 2)]
        [InlineData(false, 0)]
        public void ListaSoggetti_SenzaServiziIlProfiloNonPuoSpuntare(bool pDisattivaControlloServizi, int pAttesi)
        {
            EseguiInSta(async finestra =>
            {
                // profilo senza licenza: nessun servizio attivo per i suoi soggetti
                var profilo = ProfiloConSoggetti("80000000001", "80000000002");
                var lista = new UcListaSoggettiFiscali(finestra, OperazioniDisponibiliEnum.downloadFattureElettroniche, finestra)
                {
                    listaProfili = new List<CConfigurazioneProfiloCaronte>() { profilo },
                    AttivaSelezione = true,
                    AutoInserimentoSeVuoti = true,
                    DisabilitaCondominiSenzaLicenza = true,
                    DisattivaControlloServizi = pDisattivaControlloServizi
                };
                var attesa = lista.MostraForm();
                SpuntaEPremi(lista, "cmdSalva", "80000000001", "80000000002");
                Assert.Equal(pAttesi, (await attesa).Count);
            });
        }

        /// <summary>
        /// In single-choice mode ticking 80000000001 and then 80000000002 leaves only the last one,
        /// and closing with the verify button sets Verifica.
        /// </summary>
        [Fact]
        public void ListaSoggetti_SceltaUnicaTieneLUltimoSpuntato_VerificaLoSegnala()
        {
            EseguiInSta(async finestra =>
            {
                var profilo = ProfiloConSoggetti("80000000001", "80000000002");
                var lista = new UcListaSoggettiFiscali(finestra, OperazioniDisponibiliEnum.downloadFattureElettroniche, finestra)
                {
                    listaProfili = new List<CConfigurazioneProfiloCaronte>() { profilo },
                    AttivaSelezione = true,
                    SceltaUnicoElemento = true,
                    AbilitaVerifica = true,
                    DisattivaControlloServizi = true
                };
                var attesa = lista.MostraForm();
                SpuntaEPremi(lista, "cmdVerifica", "80000000001", "80000000002");
                Assert.Equal("80000000002", (await attesa).Single().cf_piva);
                Assert.True(lista.Verifica);
            });
        }

        /// <summary>
        /// Row 1 is highlighted but nothing is ticked, and the save button must return exactly that
        /// highlighted element.
        /// </summary>
        [Fact]
        public void SceltaElementi_SenzaCaselleOkRestituisceLaRigaEvidenziata()
        {
            EseguiInSta(async finestra =>
            {
                var elementi = new List<CSelezionabileInElenco> { new CSelezionabileInElenco { Codice = "80000000001" }, new CSelezionabileInElenco { Codice = "80000000002" } };
                var scelta = new UcSceltaElementi<CSelezionabileInElenco>(finestra, OperazioniDisponibiliEnum.nonDefinito, finestra);
                var attesa = scelta.MostraForm(finestra, elementi, "Scegli", false, false);
                var lista = Trova<RadListView>(scelta, "listViewElementi");
                lista.SelectedItem = lista.Items[1];
                Trova<RadButton>(scelta, "cmdSalva").PerformClick();
                Assert.Equal(new[] { "80000000002" }, (await attesa).Select(x => x.Codice));
            });
        }

        /// <summary>
        /// The task must stay pending after the screen is shown and complete only after the close
        /// button is pressed; if it never completes, Esegui's timeout fails the test.
        /// </summary>
        [Fact]
        public void SchermataSenzaRisultatoProprio_SiChiudeConIlBottoneDiChiusura()
        {
            EseguiInSta(async finestra =>
            {
                var notizie = new UcNotizie(finestra, OperazioniDisponibiliEnum.nonDefinito, finestra);
                var attesa = notizie.MostraForm("", null, OperazioniDisponibiliEnum.nonDefinito, true);
                // non modale: i comandi della finestra principale restano attivi
                Assert.True(finestra.ComandiAbilitati);
                Assert.False(attesa.IsCompleted);
                Trova<RadButton>(notizie, "cmdChiudi").PerformClick();
                await attesa;
            });
        }

        [Fact]
        public void Acquisto_OperazioniSceltePoiOrdineRegistratoNonPagato()
        {
            // Set before the UI runs so that the order goes to the test server; this is static
            // state that stays set after the test.
            AppCaronte.Session.GestoreComunicazioni = new CComunicazioni { urlBaseCrmTMaxLab = _crm.Url };
            EseguiInSta(async finestra =>
            {
                var profilo = new CConfigurazioneProfiloCaronte() { nome = "Studio", codice_licenza = "UI01", password_licenza = "pwd" };
                var opzioni = new List<COpzioniOperazione>()
                {
                    new COpzioniOperazione("Privacy", new TMaxRadButton(), OperazioniDisponibiliEnum.privacy),
                    new COpzioniOperazione("Verifica Durc", new TMaxRadButton(), OperazioniDisponibiliEnum.verificaDurc)
                };
                var acquista = new UcAcquistaOperazioni(finestra, OperazioniDisponibiliEnum.nonDefinito, finestra);
                // verificaDurc is preselected, so pressing Procedi without further ticks must
                // return exactly that one operation.
                var scelta = acquista.MostraForm(profilo, opzioni, OperazioniDisponibiliEnum.verificaDurc);
                Trova<RadButton>(acquista, "cmdProcedi").PerformClick();
                var operazioni = await scelta;
                Assert.Equal(OperazioniDisponibiliEnum.verificaDurc, Assert.Single(operazioni));

                // come FrmIniziale.AcquistaOperazioni: i servizi necessari alle operazioni scelte vanno ordinati
                var servizi = CGestoreLicenze.getServiziNecessariPerOperazione(operazioni, profilo).Select(x => new CServizio() { codice = x, nome = x, abilitato = true }).ToList();
                var ordine = new UcOrdinaServizio(finestra, OperazioniDisponibiliEnum.nonDefinito, finestra);
                var attesa = ordine.Mostra(profilo, servizi, null);
                // Started before the click: if the click shows a modal box, PerformClick does not
                // return until it closes, while this poller's continuations keep running on the UI
                // thread's loop, find the modal form, close it and return its title; an empty
                // string means no box appeared within 30 seconds.
                var messaggio = SupportoUi.ChiudiMessaggio();
                Trova<RadButton>(ordine, "cmdInviaOrdine").PerformClick();
                Assert.Equal("Ordina servizi", await messaggio);
                await attesa;
            });
            // Read after Esegui returns, when the order has been sent; Last picks the newest entry
            // for code "UI01", so older entries in the same file don't affect the check.
            var registrato = JArray.Parse(File.ReadAllText(Path.Combine(_crm.CartellaDati, "ordini.json"))).Last(x => (string)x["cod_cliente"] == "UI01");
            // The verificaDurc operation must translate into the single service "DURC", recorded
            // as unpaid.
            Assert.Equal(new[] { "DURC" }, registrato["servizi"].Select(x => (string)x));
            Assert.False((bool)registrato["pagato"]);
        }

        /// <summary>
        /// Main window stand-in for the tests: a form with the rendering zone and its user-control manager.
        /// </summary>
        private class FrmPrincipaleDiProva : Form, IFrmPrincipale
        {
            public FrmPrincipaleDiProva()
            {
                // The rendering zone fills the form and is assigned before the user-control
                // manager receives this, so the form is fully set up when it is handed over.
                RenderingZone = new RadPanel() { Dock = DockStyle.Fill };
                Controls.Add(RenderingZone);
                Size = new Size(900, 600);
                GestoreUserControl = new CGestoreUserControl(this);
            }
            public CGestoreUserControl GestoreUserControl { get; }
            public RadPanel RenderingZone { get; }
            /// <summary>
            /// Starts true and holds the value from the last AbilitaDisabilitaComandiInterfaccia
            /// call, which the tests read to see whether a screen acted as modal.
            /// </summary>
            public bool ComandiAbilitati { get; private set; } = true;
            public List<string> Log { get; } = new List<string>();
            public void AbilitaDisabilitaComandiInterfaccia(bool pAbilita) => ComandiAbilitati = pAbilita;
            /// <summary>
            /// No icon; the enum member's name stands as the operation name.
            /// </summary>
            public (RadSvgImage IconaOperazione, string NomeOperazione) GetIconaNomeOperazione(OperazioniDisponibiliEnum pOperazione) => (null, pOperazione.ToString());
            public Form getForm() => this;
            /// <summary>
            /// Only the text is kept; the colour is dropped.
            /// </summary>
            public void Logga(string pTesto, Color pColore) => Log.Add(pTesto);
            public void DoEvents() => Application.DoEvents();

            /// <summary>
            /// The remaining interface members either do nothing or throw NotSupportedException, so
            /// any screen that calls one of the throwing members makes the test fail at once.
            /// </summary>
            public FrmEdge FinestraBrowser { get; set; }
            public string UltimoNomeProfiloScelto { get; set; }
            public CancellationTokenSource cancellationTokenSource { get; set; }
            public CDatiConnessioneCaronte DatiConnessioneCaronte => throw new NotSupportedException();
            public void AbilitaDisabilitaComandoInterrompi(bool pAbilita) { }
            public void AbilitaDisabilitaControlliInBaseAProfili(bool pAbilita, bool pForza = false) { }
            public void AbilitaDisabilitaMostraBrowserInBaseAProfilo(CConfigurazioneProfiloCaronte pProfilo, bool pAbilitaDisabilita) { }
            public void AbilitaDisabilitaPanelLog(bool pAbilitaDisabilita) { }
            public Task<bool> AcquistaOperazioni(OperazioniDisponibiliEnum pOperazioneDaPreselezionare) => throw new NotSupportedException();
            public Task<bool> AcquistaOperazioni(CConfigurazioneProfiloCaronte profilo, OperazioniDisponibiliEnum pOperazioneDaPreselezionare) => throw new NotSupportedException();
            public Task<CEsitoOperazione> CaricaConfigurazione(bool pVerificaSeEsistonoProfili = true) => throw new NotSupportedException();
            public Task<CEsitoOperazione> EstraiCondominiEAggiornaDati(CConfigurazioneProfiloCaronte profilo, IProgress<CProgressoElaborazione> pProgress) => throw new NotSupportedException();
            public void InizializzaProgressoElaborazione(CLancioOperazioneBase pOperazione) { }
            public void InizializzaProgressoElaborazione(string pNomeOperazione) { }
            public Task<CEsitoOperazione> InviaSoggettiACrm(CConfigurazioneProfiloCaronte profilo, IProgress<CProgressoElaborazione> progress = null) => throw new NotSupportedException();
            public Task MostraBrowser(string pUrl = "") => throw new NotSupportedException();
            public void MostraNascondiSpinner(bool pMostra, string pTesto = "") { }
            public void NotificaProgressoElaborazione(int pPercentualeAvanzamento, int pElemento, int pTotaleElementi, string logMessageFormat = "Elaborati {0} di {1}", string dettaglioTenuta = "") { }
            public void ResettaProgressoElaborazione() { }
            public Task<bool> RicaricaDatiLicenze(bool pMessaggiConferma = true) => throw new NotSupportedException();
            public void SvuotaLog() { }
            public Task<CEsitoOperazione> VerificaCredenziali(string pUtente, string pPassword, string pPin, TipoLoginEnum pTipoLogin = TipoLoginEnum.nessunoSpid, bool pDeterminaScadenzaPwd = false) => throw new NotSupportedException();
            public Task<bool> VerificaEInizializzaPreLancio(CConfigurazioneProfiloCaronte profilo, string pFolderName = "") => throw new NotSupportedException();
            public bool ControllaLoginBackendEffettuato() => throw new NotSupportedException();
            public void StartThread(OperazioniDisponibiliEnum pOperazione, object pDato, CConfigurazioneProfiloCaronte pProfilo) => throw new NotSupportedException();
            /// <summary>
            /// Explicit interface members forwarding to the form's own layout methods.
            /// </summary>
            void IFrmPrincipale.SuspendLayout() => SuspendLayout();
            void IFrmPrincipale.ResumeLayout() => ResumeLayout();
        }
    }
}
