/*
 * Builds a queued mail through GenericMailFactory from plain strings and checks the resulting
 * MailMessage. The recipient string is split on both ';' and ','. The plain body becomes Body and
 * the HTML body the single alternate view. A file attachment is opened as a FileStream.
 */
using System.IO;
using System.Linq;
using CYLATRO.Mailing;
using melveFen.Classes.Ausgabe.Mailen;
using melveFen.Classes.Ausgabe.Mailen.Factories;
using NUnit.Framework;

namespace melveFen.Tests
{
    /// <summary>
    /// The mail that CYLATRO_SendMail puts on the mail queue, as the factory builds it from the caller's strings.
    /// </summary>
    [TestFixture]
    public class GenericMailFactoryTests
    {
        [Test]
        public void Create_SplitsTheAddressesAndKeepsBothBodiesAndTheFiles()
        {
            // A real temporary file, because the attachment opens a file stream; the finally block
            // deletes it even when an assertion fails.
            string anhang = Path.GetTempFileName();
            try
            {
                var factory = new GenericMailFactory(new DefaultMailingOptions())
                {
                    Recipients = "a@beispiel.de;b@beispiel.de,",
                    Bcc = "c@beispiel.de",
                    Subject = "Rechnung",
                    BodyHtml = "<p>Hallo</p>",
                    BodyPlain = "Hallo",
                };
                factory.Attachments.Add(new AttachmentNonTemporaryFile(anhang));

                // The using block disposes the message, and with it the attachment's open stream,
                // before the finally block deletes the file.
                using (var nachricht = factory.Create().Nachricht)
                {
                    // "a;b," yields exactly two addresses, so the empty part after the trailing
                    // comma produces no address.
                    Assert.That(nachricht.To.Select(adresse => adresse.Address), Is.EqualTo(new[] { "a@beispiel.de", "b@beispiel.de" }));
                    Assert.That(nachricht.Bcc.Single().Address, Is.EqualTo("c@beispiel.de"));
                    Assert.That(nachricht.Body, Is.EqualTo("Hallo"));
                    Assert.That(nachricht.AlternateViews.Single().ContentType.MediaType, Is.EqualTo("text/html"));
                    Assert.That(nachricht.Attachments.Single().ContentStream, Is.InstanceOf<FileStream>());
                }
            }
            finally
            {
                File.Delete(anhang);
            }
        }
    }
}
