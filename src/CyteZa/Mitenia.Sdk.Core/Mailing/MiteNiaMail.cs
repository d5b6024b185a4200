/*
 * Data types describing one outgoing mail for MailHelper: sender, recipient, CC list, subject,
 * body, attachment paths and optional SMTP server settings with login credentials. CC and
 * Attachements start as empty lists, so they are non-null unless a caller replaces them.
 */
using System.Collections.Generic;
namespace Mitenia.Sdk.Core.Mailing
{
    public class MiteNiaMail
    {
        public SMEmail From { get; set; }
        public SMEmail To { get; set; }
        public List<SMEmail> CC { get; set; } = new();
        public string Body { get; set; }
        public string Subject { get; set; }
        public bool IsBodyHtml { get; set; }
        /// <summary>
        /// When null, MailHelper.Send sends nothing; SendMailTo never reads it.
        /// </summary>
        public SmtpInfos SmtpInfos { get; set; }
        public List<string> Attachements { get; set; } = new();
    }
    public class SmtpInfos
    {
        public string Host { get; set; }
        public string DefaultFrom { get; set; }
        public int Port { get; set; }
        public bool EnableSsl { get; set; }
        public SMCredential Credentials { get; set; }
    }
    public class SMEmail
    {
        public string Name { get; set; }
        public string Adresse { get; set; }
    }
    public class SMCredential
    {
        public string Email { get; set; }
        public string Password { get; set; }
    }
}
