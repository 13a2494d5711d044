// Stand-in for the user's SMTP/PEC server (profile: server_smtp 127.0.0.1, porta_smtp as --smtp-port, default 2525,
// usa_tls_smtp off, any non-empty user and password). Hands on to netDumbster: plain connection (no STARTTLS, no TLS on
// connect), AUTH PLAIN accepted for any user; it refuses addresses with a one-letter domain label (a@x.it).
// Each message received is stored as <data>/pec/<time>_<n>.eml; a DURC request (the lines "codice_licenza:" and
// "codice_fiscale_durc:" of CGestioneDurc's body) is also delivered to the DURC stand-in (Durc.cs).
using MimeKit;
using netDumbster.smtp;
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;

namespace CrmServer
{
    public static class Pec
    {
        private static SimpleSmtpServer _server;
        private static int _numero;

        public static void Avvia(int porta)
        {
            _server = Configuration.Configure().WithAddress(IPAddress.Loopback).WithPort(porta).Build();
            _server.MessageReceived += (s, e) => Ricevuto(e.Message.Data);
            Console.WriteLine($"Server smtp su 127.0.0.1:{porta} - messaggi in {Path.Combine(Server.CartellaDati, "pec")}");
        }

        private static void Ricevuto(string pDati)
        {
            try
            {
                MimeMessage messaggio = MimeMessage.Load(new MemoryStream(Encoding.UTF8.GetBytes(pDati)));
                string[] righe = (messaggio.TextBody ?? "").Split('\n');
                string Valore(string pNome) => righe.Select(x => x.Trim()).FirstOrDefault(x => x.StartsWith(pNome + ":"))?.Substring(pNome.Length + 1).Trim();
                string codiceLicenza = Valore("codice_licenza"), cf = Valore("codice_fiscale_durc");
                if (!string.IsNullOrEmpty(codiceLicenza) && !string.IsNullOrEmpty(cf))
                    Durc.RichiestaViaPec(codiceLicenza, cf, Valore("codice_fiscale_condominio"), messaggio.From.Mailboxes.FirstOrDefault()?.Address);
                Console.WriteLine("Messaggio smtp ricevuto: " + messaggio.Subject);
            }
            catch (Exception ex)
            {
                Console.WriteLine("Messaggio smtp non letto: " + ex.Message);
            }
            finally
            {
                // Scritto per ultimo: chi trova il file trova anche la richiesta già consegnata
                string cartella = Path.Combine(Server.CartellaDati, "pec");
                Directory.CreateDirectory(cartella);
                File.WriteAllText(Path.Combine(cartella, $"{DateTime.Now:yyyyMMdd_HHmmss_fff}_{Interlocked.Increment(ref _numero)}.eml"), pDati);
            }
        }
    }
}
