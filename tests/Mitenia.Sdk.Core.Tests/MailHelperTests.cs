/*
 * Tests MailHelper against a local netDumbster SMTP server and against a stub program put first on
 * PATH. The first test checks that Send does nothing without SmtpInfos, then delivers sender,
 * recipients, subject and attachment once SmtpInfos points at the server. The second checks the
 * escaped mailto link that SendMailTo hands on.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using Mitenia.Sdk.Core.Mailing;
using netDumbster.smtp;
using Xunit;
namespace Mitenia.Sdk.Core.Tests
{
    public class MailHelperTests
    {
        /// <summary>
        /// The &amp; and ç in the subject exercise escaping in both the SMTP header and the mailto
        /// link.
        /// </summary>
        private static MiteNiaMail NewMail(string attachment) => new()
        {
            From = new SMEmail { Name = "Expéditeur", Adresse = "from@example.org" },
            To = new SMEmail { Name = "Destinataire", Adresse = "to@example.org" },
            CC = { new SMEmail { Name = "Copie", Adresse = "cc@example.org" } },
            Subject = "Facture & reçu",
            Body = "Ci-joint la facture",
            Attachements = { attachment }
        };
        [Fact]
        public async Task SendsThroughSmtpServerOnlyWhenGiven()
        {
            var file = Path.Combine(Directory.CreateTempSubdirectory().FullName, "facture.txt");
            File.WriteAllText(file, "total 12");
            var mail = NewMail(file);
            using var server = Configuration.Configure().WithAddress(IPAddress.Loopback).WithRandomPort().Build();
            // Without SmtpInfos, Send returns an already completed task and the server receives
            // nothing.
            Assert.True(MailHelper.Send(mail).IsCompletedSuccessfully);
            Assert.Equal(0, server.ReceivedEmailCount);
            mail.SmtpInfos = new SmtpInfos { Host = "127.0.0.1", Port = server.Configuration.Port, Credentials = new SMCredential { Email = "from@example.org", Password = "secret" } };
            await MailHelper.Send(mail);
            var received = Assert.Single(server.ReceivedEmail);
            Assert.Equal("from@example.org", received.FromAddress.Address);
            Assert.Equal(new[] { "to@example.org" }, received.ToAddresses.Select(a => a.Address));
            Assert.Equal(new[] { "cc@example.org" }, received.CcAddresses.Select(a => a.Address));
            Assert.Equal("Facture & reçu", received.Subject);
            Assert.Contains(received.MessageParts, p => p.HeaderData.Contains("name=facture.txt") && p.BodyData == "total 12");
            // Opening with FileShare.None throws if Send still holds the attachment open.
            File.Open(file, FileMode.Open, FileAccess.ReadWrite, FileShare.None).Dispose();
        }
        [Fact]
        public void HandsEscapedLinkToDesktop()
        {
            var root = AppContext.BaseDirectory;
            while (!Directory.Exists(Path.Combine(root, "stubs")))
                root = Path.GetDirectoryName(root);
            // The stubs folder goes first on a colon-separated PATH, so its programs shadow the
            // real ones on a Unix-like system.
            Environment.SetEnvironmentVariable("PATH", Path.Combine(root, "stubs") + ":" + Environment.GetEnvironmentVariable("PATH"));
            var log = Path.GetTempFileName();
            Environment.SetEnvironmentVariable("XDG_OPEN_LOG", log);
            MailHelper.SendMailTo(NewMail("/tmp/a b.zip"));
            // Another process writes the link, so this polls up to 50 times at 100 ms, about five
            // seconds, until the log has content.
            for (int i = 0; i < 50 && new FileInfo(log).Length == 0; i++)
                Thread.Sleep(100);
            // The address stays raw while subject, body, cc and attachment are percent-encoded as
            // UTF-8: space %20, & %26, ç %C3%A7, @ %40, / %2F.
            Assert.Equal("mailto:to@example.org?subject=Facture%20%26%20re%C3%A7u&body=Ci-joint%20la%20facture&cc=cc%40example.org&Attachment=%2Ftmp%2Fa%20b.zip" + "\n", File.ReadAllText(log));
        }
    }
}
