using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Mail;
using CYLATRO.Ausgabe.Vorlagen;
using CYLATRO.Mailing;
using lanvaFen;
using melveFen.Classes.Ausgabe.Mailen;
using prireTec.classes.Models.Ausgabe.EMail;

namespace CYLATRO.Ausgabe.Mailen.Factories
{
    /// <summary>
    /// Builds a mail from its recipients, subject, bodies and attachments.
    /// </summary>
    public abstract class MailFactoryBase
    {
        protected MailFactoryBase(DefaultMailingOptions defaultMailingOptions, TemporaryDirectory baseDirectory, VorlageMailenSignatur signaturMethoden)
        {
        }

        /// <summary>Recipients, separated by ';' or ','.</summary>
        public string Recipients { get; set; }

        /// <summary>Blind-copy recipients, separated by ';' or ','.</summary>
        public string Bcc { get; set; }

        /// <summary>The company that sends the mail.</summary>
        public int FirmaId { get; set; }

        public string Subject { get; set; }

        public string BodyHtml { get; set; }

        public string BodyPlain { get; set; }

        public IList<AttachmentNonTemporaryFile> Attachments { get; } = new List<AttachmentNonTemporaryFile>();

        /// <summary>The mail: the HTML body where there is one, with the plain body beside it.</summary>
        public IMailMessage Create()
        {
            var nachricht = new MailMessage { Subject = Subject ?? string.Empty };
            foreach (string adresse in Adressen(Recipients))
            {
                nachricht.To.Add(adresse);
            }
            foreach (string adresse in Adressen(Bcc))
            {
                nachricht.Bcc.Add(adresse);
            }
            if (string.IsNullOrEmpty(BodyHtml))
            {
                nachricht.Body = BodyPlain ?? string.Empty;
            }
            else
            {
                nachricht.Body = BodyHtml;
                nachricht.IsBodyHtml = true;
                if (!string.IsNullOrEmpty(BodyPlain))
                {
                    nachricht.AlternateViews.Add(AlternateView.CreateAlternateViewFromString(BodyPlain, null, "text/plain"));
                }
            }
            foreach (AttachmentNonTemporaryFile anhang in Attachments)
            {
                nachricht.Attachments.Add(new Attachment(anhang.FileName));
            }
            return new FertigeMail(nachricht, FirmaId);
        }

        private static IEnumerable<string> Adressen(string adressen)
        {
            return (adressen ?? string.Empty).Split(new[] { ';', ',' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(adresse => adresse.Trim()).Where(adresse => adresse.Length > 0);
        }

        private sealed class FertigeMail : IMailMessage
        {
            public FertigeMail(MailMessage nachricht, int firmaId)
            {
                Nachricht = nachricht;
                FirmaId = firmaId;
            }

            public MailMessage Nachricht { get; }

            public int FirmaId { get; }
        }
    }
}
