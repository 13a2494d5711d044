/*
 * Opens the main window on its own STA thread, with a test theme and two profiles, and checks by
 * reflection that each event handler a screen class declares is attached somewhere on that screen.
 * Delegati collects the delegates a component holds. VerificaCollegati gathers the screen and the
 * components in its fields, then compares the handler names found against the class's
 * handler-shaped methods. VerificaAperta checks the topmost visible screen in the rendering zone
 * after each opening, and the test also counts the operation and top-bar buttons. Session theme
 * and settings are swapped in and restored in finally, and the first error from the thread is
 * rethrown on the test thread after Join.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using CodicePerDLL.Classi.Dati;
using GecoWebScraping.Classi;
using GecoWebScraping.Classi.Dati;
using TestScrapingLauncher.Classi;
using TestScrapingLauncher.Controlli;
using TestScrapingLauncher.Forms;
using TestScrapingLauncher.Forms.Controlli;
using Xunit;

namespace TestScrapingLauncher.Tests
{
    public class LayoutTests
    {
        // Gestori che FrmIniziale collega da sé in Inizializzazioni e IstanziaBrowser, non nel designer
        private static readonly string[] GestitiDaInizializzazioni = { "TxtLog_LinkClicked", "FrmIniziale_FormClosing", "FrmIniziale_Load", "FrmIniziale_Shown", "panel_Expanded", "FinestraBrowser_FormClosing" };

        /// <summary>
        /// DeclaredOnly returns only members declared on the exact type queried, so the callers
        /// walk BaseType themselves to cover inherited fields.
        /// </summary>
        private const BindingFlags Tutti = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

        /// <summary>
        /// Delegates held by a component: those kept in its Events list (keyed by the static keys of
        /// its classes) and those in its own event fields.
        /// </summary>
        private static IEnumerable<Delegate> Delegati(Component pComponente)
        {
            // Events is a protected property of Component, so it is read by reflection; it holds
            // delegates stored under key objects rather than in fields.
            var eventi = (EventHandlerList)typeof(Component).GetProperty("Events", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(pComponente);
            // Each level of the hierarchy is scanned separately because Tutti includes
            // DeclaredOnly; the loop ends after System.Object, whose BaseType is null.
            for (var tipo = pComponente.GetType(); tipo != null; tipo = tipo.BaseType)
            {
                foreach (var campo in tipo.GetFields(Tutti))
                {
                    // A static field of type object is treated as an event key and looked up in
                    // the Events list, which gives null for a key it does not hold. An instance
                    // field is read directly, which covers delegates kept in the component's own
                    // backing fields; anything that is not a delegate is dropped on the next line.
                    object valore = campo.IsStatic ? (campo.FieldType == typeof(object) && campo.GetValue(null) is object chiave ? eventi[chiave] : null) : campo.GetValue(pComponente);
                    if (valore is Delegate delegato) yield return delegato;
                }
            }
        }

        /// <summary>
        /// Every handler the screen's class declares must be attached to the screen or to one of its
        /// controls or menu items, except those listed.
        /// </summary>
        private static void VerificaCollegati(Control pSchermata, Type pClasse, params string[] pEsclusi)
        {
            // The screen itself is included so that handlers on its own events, such as Load or
            // FormClosing, count as attached.
            var componenti = new List<Component>() { pSchermata };
            // Only fields declared between the concrete class and UcBase or Form are scanned, so
            // components held in fields of those bases are not searched.
            for (var tipo = pSchermata.GetType(); tipo != typeof(UcBase) && tipo != typeof(Form); tipo = tipo.BaseType)
            {
                // Instance fields that hold a Component, such as designer controls and menu items,
                // are added; null fields and non-components are filtered out by OfType.
                componenti.AddRange(tipo.GetFields(Tutti).Where(f => !f.IsStatic).Select(f => f.GetValue(pSchermata)).OfType<Component>());
            }
            // Multicast delegates are split into their single handlers, and only those whose
            // target is the screen instance count. The names go into a set, so a handler attached
            // to several controls appears once; for example, Click += cmdX_Click on any button
            // yields "cmdX_Click".
            var collegati = new HashSet<string>(componenti.SelectMany(Delegati).SelectMany(d => d.GetInvocationList()).Where(d => d.Target == pSchermata).Select(d => d.Method.Name));
            // A handler is an instance method with (object, EventArgs or a subclass) parameters,
            // declared on pClasse itself. Names containing "<" are skipped because lambdas and
            // local functions get compiler-made names with angle brackets.
            var gestori = pClasse.GetMethods(Tutti).Where(m => !m.IsStatic && !m.Name.Contains("<") && m.GetParameters().Length == 2
                && m.GetParameters()[0].ParameterType == typeof(object) && typeof(EventArgs).IsAssignableFrom(m.GetParameters()[1].ParameterType));
            // Names are prefixed with the class name, so a failure lists entries such as
            // "FrmIniziale.cmdX_Click" for each unattached handler.
            Assert.Empty(gestori.Select(m => m.Name).Where(n => !collegati.Contains(n) && !pEsclusi.Contains(n)).Select(n => pClasse.Name + "." + n));
        }

        /// <summary>
        /// The search is recursive through nested containers, and Single throws unless exactly one
        /// control has that name.
        /// </summary>
        private static Control Trova(Control pContenitore, string pNome) => pContenitore.Controls.Find(pNome, true).Single();

        /// <summary>
        /// The screen on top of the rendering zone must be of the expected class and have its handlers attached.
        /// </summary>
        private static void VerificaAperta<T>(FrmIniziale pFinestra, Task pAttesa = null, Type pClasse = null) where T : UcBase
        {
            // Pumps the queued window messages so the screen being opened has been added and laid
            // out; the task is not awaited because it may still be pending while the screen waits
            // for input.
            Application.DoEvents();
            // An opening task that has already failed is rethrown as its inner exception, with the
            // original stack trace kept by ExceptionDispatchInfo.
            if (pAttesa != null && pAttesa.IsFaulted) ExceptionDispatchInfo.Capture(pAttesa.Exception.InnerException).Throw();
            // The last visible control in the rendering zone's collection is taken as the screen
            // on top; Last throws if none is visible.
            var aperta = pFinestra.RenderingZone.Controls.Cast<Control>().Last(c => c.Visible);
            // IsAssignableFrom also accepts subclasses, which lets a derived screen pass as its
            // base type.
            Assert.IsAssignableFrom<T>(aperta);
            VerificaCollegati(aperta, pClasse ?? typeof(T));
        }

        [Fact]
        public void Schermate_SiApronoDaiLoroChiamantiConTuttiIGestoriCollegati()
        {
            // The current session values are kept so the finally block can restore them for other
            // tests.
            var tema = AppCaronte.Session.tema;
            var settings = AppCaronte.Session.settings;
            Exception errore = null;
            var thread = new Thread(() =>
            {
                // Only the first exception is kept; later ones would be consequences of the first.
                ThreadExceptionEventHandler gestore = (s, e) => errore = errore ?? e.Exception;
                Application.ThreadException += gestore;
                FrmIniziale finestra = null;
                try
                {
                    AppCaronte.Session.tema = new CTema() { nome = "Prova" };
                    AppCaronte.Session.settings = new CConfigurazione();
                    // Two profiles are needed, because the soggetti fiscali button opens the
                    // profile choice only in that case.
                    AppCaronte.Session.settings.lstProfili.Add(new CConfigurazioneProfiloCaronte() { nome = "Studio" });
                    AppCaronte.Session.settings.lstProfili.Add(new CConfigurazioneProfiloCaronte() { nome = "Amministrazioni" });

                    finestra = new FrmIniziale();
                    // Assigned before Show, so it is already in place when Show raises Load.
                    finestra.GestoreUserControl = new CGestoreUserControl(finestra);
                    finestra.Show();
                    VerificaCollegati(finestra, typeof(FrmIniziale), GestitiDaInizializzazioni);
                    // i 23 bottoni delle operazioni nei pannelli, Interrompi fuori; la barra in alto su una riga
                    var operazioni = CComuniStatiche.getControlliRicorsiva<TMaxRadButton>(Trova(finestra, "pnlPulsantiLancio").Controls);
                    // Buttons with empty text are not counted, so only the 23 labelled operation
                    // buttons must be found in the panel tree.
                    Assert.Equal(23, operazioni.Count(b => b.Text != ""));
                    Assert.DoesNotContain(Trova(finestra, "cmdInterrompi"), operazioni);
                    var barra = (TableLayoutPanel)Trova(finestra, "tlpBarraPulsantiAlto");
                    // GetRow gives the table row each button sits in; exactly 11 of them must be
                    // in row 0.
                    Assert.Equal(11, barra.Controls.OfType<TMaxRadButton>().Count(b => barra.GetRow(b) == 0));

                    // dalla barra in alto: profili, opzioni e, con due profili, la scelta del profilo per i soggetti fiscali
                    ((Button)Trova(finestra, "cmdProfiliUtente")).PerformClick();
                    // The top-bar screens are opened by click handlers, so no task is passed.
                    VerificaAperta<UcProfilo>(finestra);
                    ((Button)Trova(finestra, "cmdOpzioniAvanzate")).PerformClick();
                    VerificaAperta<UcOpzioni>(finestra);
                    ((Button)Trova(finestra, "cmdSoggettiFiscali")).PerformClick();
                    VerificaAperta<UcSceltaProfili>(finestra);

                    // come le aprono le operazioni e le altre schermate
                    var cartella = Path.GetTempPath();
                    // Each MostraForm task is passed unawaited, so only a failure it has already
                    // raised surfaces; the temp folder serves as the folder value the screen
                    // shows.
                    VerificaAperta<UcSceltaAnno>(finestra, new UcSceltaAnno(finestra, OperazioniDisponibiliEnum.certificazioniAU, finestra).MostraForm(OperazioniDisponibiliEnum.certificazioniAU, pVisibilitaCartella: true, pValoreCartella: cartella));
                    VerificaAperta<UcParametriLancioOperazione>(finestra, new UcParametriLancioOperazione(finestra, OperazioniDisponibiliEnum.downloadFattureElettroniche, finestra).MostraForm(OperazioniDisponibiliEnum.downloadFattureElettroniche, new CParametriLancio() { pVisibilitaCartella = true, pValoreCartella = cartella }));
                    VerificaAperta<UcParametriLancioFileFiscali>(finestra, new UcParametriLancioFileFiscali(finestra, OperazioniDisponibiliEnum.invioTelematicoCU, finestra).MostraForm(OperazioniDisponibiliEnum.invioTelematicoCU, TipoFileFiscaleEnum.invioTelematicoDocumenti, TipoFatturazioneEnum.fatturaAlloStudio));
                    VerificaAperta<UcParametriLancioTicket>(finestra, new UcParametriLancioTicket(finestra, OperazioniDisponibiliEnum.ced, finestra).MostraForm(OperazioniDisponibiliEnum.ced, true, false, true, "Richiesta", "Testo della richiesta"));
                    // The privacy subclass is checked against the handlers declared on
                    // UcSceltaSottoOperazione, because DeclaredOnly would otherwise look only at
                    // the subclass.
                    VerificaAperta<UcSceltaSottoOperazione>(finestra, new UcSceltaSottoOperazionePrivacy(finestra, OperazioniDisponibiliEnum.privacy, finestra).MostraForm(OperazioniDisponibiliEnum.privacy), typeof(UcSceltaSottoOperazione));
                    // The generic screen is closed over CSelezionabileInElenco and given a
                    // one-item list.
                    VerificaAperta<UcSceltaElementi<CSelezionabileInElenco>>(finestra, new UcSceltaElementi<CSelezionabileInElenco>(finestra, OperazioniDisponibiliEnum.nonDefinito, finestra).MostraForm(finestra, new List<CSelezionabileInElenco>() { new CSelezionabileInElenco() { Codice = "80000000001", Descrizione = "Fornitore" } }));
                    VerificaAperta<UcListaFatture>(finestra, new UcListaFatture(finestra, OperazioniDisponibiliEnum.downloadFattureElettroniche, finestra).MostraForm(new List<CDatiFattura>(), false, "Studio"));
                    VerificaAperta<UcResponsabilePrivacy>(finestra, new UcResponsabilePrivacy(finestra, OperazioniDisponibiliEnum.privacy, finestra).MostraForm(new CSoggettoFiscale("Condominio", "80000000001"), new CResponsabilePrivacy(), true, AppCaronte.Session.settings.lstProfili[0]));
                    VerificaAperta<UcListaEsiti>(finestra, new UcListaEsiti(finestra, OperazioniDisponibiliEnum.cambiaPassword, finestra).MostraEsiti(new CEsitoOperazione(EsitoOperazioneEnum.OK, TipoErroreEnum.nessuno, "Operazione completata")));
                    // la lista Durc si carica dal servizio Durc: qui solo costruita come la costruisce CLVerificaDURC
                    using (var durc = new UcListaDurc(finestra, OperazioniDisponibiliEnum.verificaDurc, finestra)) VerificaCollegati(durc, typeof(UcListaDurc));
                    // A last pump lets any messages queued by the final screens run, so their
                    // exceptions reach the handler before cleanup.
                    Application.DoEvents();
                }
                catch (Exception ex)
                {
                    // An error already reported through ThreadException takes precedence over the
                    // one caught here.
                    errore = errore ?? ex;
                }
                finally
                {
                    // Cleanup runs even after a failure, so later tests see the original theme and
                    // settings and no stray window or handler.
                    finestra?.Dispose();
                    Application.ThreadException -= gestore;
                    AppCaronte.Session.tema = tema;
                    AppCaronte.Session.settings = settings;
                }
            });
            // Windows Forms controls need a single-threaded apartment, which must be set before
            // Start.
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            // The 60-second limit turns a hung thread, for example one blocked on a modal dialog,
            // into a test failure instead of an endless wait.
            Assert.True(thread.Join(TimeSpan.FromSeconds(60)), "the screens did not open");
            // The first recorded error is rethrown on the test thread with its original stack
            // trace.
            if (errore != null) ExceptionDispatchInfo.Capture(errore).Throw();
        }
    }
}
