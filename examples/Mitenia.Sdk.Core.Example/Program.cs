/*
 * Spells the fifth argument's amount in French, zips the files named by later arguments, and mails
 * the words with the zip from the third address to the fourth through the SMTP host and port in
 * the first two, password from SMTP_PASSWORD.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using Mitenia.Sdk.Core.Mailing;
using Mitenia.Sdk.Core.Util;

string words = AmountToWords.ToWords(double.Parse(args[4], CultureInfo.InvariantCulture));
Console.WriteLine(words);
string zipPath = Path.GetFullPath("fichiers.zip");
// Entries are keyed by bare file name, so two paths sharing a name make ToDictionary throw.
File.WriteAllBytes(zipPath, ZipCreator.Create(args.Skip(5).ToDictionary(Path.GetFileName, File.ReadAllBytes)));
MiteNiaMail mail = new()
{
    From = new SMEmail { Adresse = args[2] },
    To = new SMEmail { Adresse = args[3] },
    Subject = "Montant en lettres",
    Body = words,
    Attachements = { zipPath },
    SmtpInfos = new SmtpInfos
    {
        Host = args[0],
        Port = int.Parse(args[1], CultureInfo.InvariantCulture),
        Credentials = new SMCredential { Email = args[2], Password = Environment.GetEnvironmentVariable("SMTP_PASSWORD") }
    }
};
await MailHelper.Send(mail);
Console.WriteLine($"Mail envoyé à {args[3]} par {args[0]}:{args[1]}");
MailHelper.SendMailTo(mail);
