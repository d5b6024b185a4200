/*
 * Sends a MiteNiaMail in one of two ways: directly over SMTP, or by handing a mailto link to the
 * system's default mail handler. Send builds the sender and recipient addresses. When SMTP
 * settings are present, it configures an SmtpClient with explicit credentials, adds CC addresses
 * and attachment files, and awaits the send; without settings, nothing is sent. When SSL is
 * enabled, it installs a certificate check that accepts a server only if no policy errors were
 * reported. SendMailTo skips SMTP entirely and builds an escaped mailto URI for the user's mail
 * client.
 */
using System.Diagnostics;
using System.Net;
using System.Net.Mail;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Threading.Tasks;
namespace Mitenia.Sdk.Core.Mailing
{
    public static class MailHelper
    {
        public static async Task Send(MiteNiaMail mail)
        {
            MailAddress fromAddress = new(mail.From.Adresse, mail.From.Name);
            MailAddress toAddress = new(mail.To.Adresse, mail.To.Name);
            if (mail.SmtpInfos != null && mail.SmtpInfos.EnableSsl)
            {
                // ServicePointManager is static, so this callback stays assigned for the rest of
                // the process, not only for this send.
                ServicePointManager.ServerCertificateValidationCallback = RemoteServerCertificateValidation;
            }
            if (mail.SmtpInfos != null)
            {
                using SmtpClient smtp = new ()
                {
                    Host = mail.SmtpInfos.Host,
                    Port = mail.SmtpInfos.Port,
                    EnableSsl = mail.SmtpInfos.EnableSsl,
                    DeliveryMethod = SmtpDeliveryMethod.Network,
                    UseDefaultCredentials = false,
                    Credentials = new NetworkCredential(mail.SmtpInfos.Credentials.Email, mail.SmtpInfos.Credentials.Password)
                };
                using MailMessage mess = new (fromAddress, toAddress)
                {
                    Subject = mail.Subject,
                    Body = mail.Body,
                    IsBodyHtml = mail.IsBodyHtml
                };
                // CC is null only if a caller replaced the default empty list; each entry keeps
                // its display name.
                if (mail.CC != null)
                {
                    foreach (SMEmail item in mail.CC)
                    {
                        mess.CC.Add(new MailAddress(item.Adresse, item.Name));
                    }
                }
                // Each string is passed to Attachment as a file path, so the file must exist and
                // be readable at send time.
                if (mail.Attachements != null)
                {
                    foreach (string item in mail.Attachements)
                    {
                        mess.Attachments.Add(new Attachment(item));
                    }
                }
                // The client and the message are both disposed when the block ends, after the
                // awaited send has finished.
                await smtp.SendMailAsync(mess);
            }
        }
        private static bool RemoteServerCertificateValidation(
       object sender,
       X509Certificate certificate,
       X509Chain chain,
       SslPolicyErrors sslPolicyErrors)
        {
            // Returns true only when no policy error was reported, so a name mismatch, chain error
            // or missing certificate rejects the server.
            return sslPolicyErrors == SslPolicyErrors.None;
        }
        /// <summary>
        /// Ignores From, SmtpInfos and IsBodyHtml; CC entries contribute only their address, not
        /// their name.
        /// </summary>
        public static void SendMailTo(MiteNiaMail mail)
        {
            string subject = System.Uri.EscapeDataString(mail.Subject);
            string body = System.Uri.EscapeDataString(mail.Body);
            string recipient = mail.To.Adresse;
            string mailto =$"mailto:{recipient}?subject={subject}&body={body}" ;
            if (mail.CC != null)
            {
                foreach (SMEmail item in mail.CC)
                {
                    // A null address becomes an empty cc parameter rather than being skipped.
                    mailto+="&cc="+ System.Uri.EscapeDataString(item.Adresse ?? string.Empty) ;
                }
            }
            if (mail.Attachements!=null)
            {
                foreach (string item in mail.Attachements)
                {
                    mailto+="&Attachment="+ System.Uri.EscapeDataString(item ?? string.Empty) ;
                }
            }
            // UseShellExecute is needed so the mailto URI is opened by its registered handler
            // instead of being run as a program.
            Process.Start(new ProcessStartInfo(mailto) { UseShellExecute = true});
        }
    }
}
