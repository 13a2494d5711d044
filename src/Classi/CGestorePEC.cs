/*
 * Sends a single plain-text email through an SMTP server with MailKit and reports the outcome as a
 * CEsitoOperazione instead of throwing. The message is built first. Then one client connects,
 * authenticates, sends and disconnects, in that order. Any exception from those steps is caught
 * and turned into an error result.
 */
using GecoWebScraping.Classi;
using MailKit.Net.Smtp;
using MailKit.Security;
using MimeKit;
using System;
using System.Threading.Tasks;

namespace TestScrapingLauncher.Classi {
    public class CGestorePEC {


        /// <summary>
        /// The port arrives as text and is converted by CUtility.ConvertiStringaInInt before
        /// connecting. The result starts as tuttoOK with an empty description, and titolo is set
        /// whether or not the send succeeds.
        /// </summary>
        public async Task<CEsitoOperazione> inviaMessaggio(string pNomeAccountFrom,string pEmailAccountFrom,string pNomeAccountTo,string pEmailAccountTo, string pSmtpServer, string pPortaSmtp,bool pUsaSSL, string pUserSmtp, string pPasswordSmtp, string pSubject, string pCorpo ) {
            CEsitoOperazione esito = new CEsitoOperazione(EsitoOperazioneEnum.tuttoOK,TipoErroreEnum.none,"");
            var message = new MimeMessage();
            message.From.Add(new MailboxAddress(pNomeAccountFrom,
                                                    pEmailAccountFrom));
            message.To.Add(new MailboxAddress(pNomeAccountTo,
                                                    pEmailAccountTo));
            message.Subject = pSubject;
            message.Body = new TextPart("plain") {
                Text = pCorpo
            };
            esito.titolo = "Invio email PEC";
            // Connect to the SMTP server
            try {
                using (var client = new SmtpClient()) {
                    // For MailKit's ConnectAsync(host, port, bool), passing true for pUsaSSL asks
                    // for an SSL/TLS connection from the first byte.
                    await client.ConnectAsync(pSmtpServer, CUtility.ConvertiStringaInInt(pPortaSmtp), pUsaSSL);

                    // Login
                    await client.AuthenticateAsync(pUserSmtp, pPasswordSmtp);

                    // Send the email
                    await client.SendAsync(message);

                    // Passing true sends a QUIT command before closing, so the server ends the
                    // session cleanly.
                    await client.DisconnectAsync(true);
                }
                esito.descrizione = "Email PEC inviata con successo.";
                esito.esito = EsitoOperazioneEnum.tuttoOK;
            } catch (Exception ex) {
                esito.esito = EsitoOperazioneEnum.errore;
                // The full exception text, stack trace included, goes into the description shown
                // to the caller.
                esito.descrizione = $"Errore imprevisto durante l'invio della mail PEC: {ex}";
            }
            return esito;
        }

    }
}
