using System;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;

namespace TestScrapingLauncher.Tests
{
    /// <summary>
    /// One STA thread with a WinForms message loop for all the tests: under Mono a later UI thread's
    /// loop can't be ended, and every await continuation goes to one control made by the first UI
    /// thread of the process (pointed here at this thread during a test).
    /// </summary>
    internal static class SupportoUi
    {
        private static readonly Lazy<Control> threadUi = new Lazy<Control>(() =>
        {
            Control ancora = null;
            var pronto = new ManualResetEventSlim();
            var thread = new Thread(() =>
            {
                ancora = new Control();
                ancora.CreateControl();
                pronto.Set();
                Application.Run();
            }) { IsBackground = true };
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            pronto.Wait();
            return ancora;
        });

        /// <summary>
        /// What the user types in a field and leaves it: the text, then its bindings written.
        /// </summary>
        public static void Scrivi(Control pContenitore, string pNome, string pTesto)
        {
            Control campo = pContenitore.Controls.Find(pNome, true).Single();
            campo.Text = pTesto;
            foreach (Binding binding in campo.DataBindings) binding.WriteValue();
        }

        /// <summary>
        /// Runs pCorpo on the UI thread and rethrows what it throws.
        /// </summary>
        public static void Esegui(Func<Task> pCorpo, int pSecondi = 60)
        {
            Control ancora = threadUi.Value;
            FieldInfo controlloDiInvio = typeof(WindowsFormsSynchronizationContext).GetField("invoke_control", BindingFlags.Static | BindingFlags.NonPublic);
            object precedente = controlloDiInvio?.GetValue(null);
            controlloDiInvio?.SetValue(null, ancora);
            var fine = new TaskCompletionSource<bool>();
            ancora.BeginInvoke((MethodInvoker)(async () =>
            {
                try
                {
                    await pCorpo();
                    fine.SetResult(true);
                }
                catch (Exception ex) { fine.SetException(ex); }
            }));
            try
            {
                Assert.True(fine.Task.Wait(TimeSpan.FromSeconds(pSecondi)), "the test did not end");
            }
            catch (AggregateException ex)
            {
                ExceptionDispatchInfo.Capture(ex.InnerException).Throw();
            }
            finally
            {
                controlloDiInvio?.SetValue(null, precedente);
            }
        }

        /// <summary>
        /// On the UI thread: waits for the message box the program shows, closes it and returns its title.
        /// </summary>
        public static async Task<string> ChiudiMessaggio()
        {
            for (int i = 0; i < 300; i++)
            {
                await Task.Delay(100);
                Form messaggio = Application.OpenForms.Cast<Form>().FirstOrDefault(x => x.Modal);
                if (messaggio != null)
                {
                    messaggio.Close();
                    return messaggio.Text;
                }
            }
            return "";
        }
    }
}
