/*
 * Builds the mail configuration for a test message that checks the user's mail settings. The
 * caller supplies the recipient and Bcc, and the constructor fills in a fixed German subject,
 * description and HTML body. The finished configuration is exposed through
 * TestMailingConfiguration for the caller to send.
 */
using System;
using CYLATRO.Ausgabe.Mailen.Factories;
using CYLATRO.Ausgabe.Vorlagen;
using CYLATRO.Mailing;

namespace melveFen.Classes.Ausgabe.Mailen.Factories
{
    internal class TestMailFactory : MailFactoryBase
    {
        public TestMailFactory(string cRecipient, string cBcc, DefaultMailingOptions defaultMailingOptions)
            : base(defaultMailingOptions, null, VorlageMailenSignatur.KeineSignatur)
        {
            TestMailingConfiguration = new MailingConfiguration
            {
                Recipients = cRecipient,
                Bcc = cBcc,
                BodyHtml = @"<h1 style=""font:Verdana sans-serif 14pt bold;"">Test der E-Mail-Einstellungen erfolgreich</h1>" +
                           @"<p style=""font: Verdana sans-serif 11pt"">Der Test der verwendeten E-Mail-Einstellungen war erfolgreich. Sie können jetzt aus " +
                           @"Ihrer Fabrikam-Warenwirtschaft heraus E-Mails versenden.<br /><br />" +
                           @"Bitte beachten Sie: Der Test ist nur dann ausgekräftig, wenn Sie als E-Mail-Adresse einen Empfänger mit einer vom E-Mail-Server abweichenden Domain angegeben haben." +
                           @"<br/><br/>" +
                           @"Diese E-Mail wurde um " + DateTime.Now + " erstellt.</p>",
                Description = "Testnachricht",
                Subject = "Fabrikam-Warenwirtschaft: Test Ihrer E-Mail Einstellungen"
            };
        }

        public MailingConfiguration TestMailingConfiguration { get; private set; }
    }
}
