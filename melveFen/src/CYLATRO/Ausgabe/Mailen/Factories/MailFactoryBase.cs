using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Net.Mail;
using CYLATRO.Ausgabe.Vorlagen;
using CYLATRO.Mailing;
using lanvaFen;
using melveFen.Classes.Ausgabe.Mailen;
using melveFen.Classes.Mail.Messages;
using melveFen.Classes.Mail.Messages.Attachments;
using prireTec.classes.Models.Ausgabe.EMail;

namespace CYLATRO.Ausgabe.Mailen.Factories
{
    /// <summary>
    /// Builds a mail from its recipients, subject, bodies and attachments.
    /// </summary>
    public abstract class MailFactoryBase
    {
        private readonly TemporaryDirectory _baseDirectory;

        /// <summary>A factory whose mail has no files of its own (the shipping mail).</summary>
        protected MailFactoryBase()
        {
        }

        protected MailFactoryBase(DefaultMailingOptions defaultMailingOptions, TemporaryDirectory baseDirectory, VorlageMailenSignatur signaturMethoden)
        {
            _baseDirectory = baseDirectory;
        }

        /// <summary>The sender (a template's); none leaves the mail settings' sender.</summary>
        public string From { get; set; }

        /// <summary>Recipients, separated by ';' or ','.</summary>
        public string Recipients { get; set; }

        /// <summary>Blind-copy recipients, separated by ';' or ','.</summary>
        public string Bcc { get; set; }

        /// <summary>Copy recipients, separated by ';' or ','.</summary>
        public string Cc { get; set; }

        /// <summary>The addresses that answers go to, separated by ';' or ','.</summary>
        public string ReplyTo { get; set; }

        /// <summary>The company that sends the mail.</summary>
        public int FirmaId { get; set; }

        public string Subject { get; set; }

        public string BodyHtml { get; set; }

        public string BodyPlain { get; set; }

        public IList<AttachmentNonTemporaryFile> Attachments { get; } = new List<AttachmentNonTemporaryFile>();

        /// <summary>
        /// The mail as <see cref="HtmlMailMessage"/> builds it (the plain body, the HTML body as its
        /// alternate view with the images it references), each attachment a <see cref="FileAttachment"/>; the folder of
        /// its files goes with the mail when it is disposed.
        /// </summary>
        public IMailMessage Create()
        {
            var nachricht = new HtmlMailMessage(Recipients, Bcc, Subject ?? string.Empty, BodyPlain ?? string.Empty, BodyHtml,
                Attachments.Select(anhang => (Attachment)new FileAttachment(anhang.FileName)));
            nachricht.CC.AddRange(Cc);
            nachricht.ReplyToList.AddRange(ReplyTo);
            if (!string.IsNullOrWhiteSpace(From))
            {
                nachricht.From = new MailAddress(From.Trim());
            }

            return new FertigeMail(nachricht, FirmaId, _baseDirectory);
        }

        private sealed class FertigeMail : IMailMessage
        {
            private readonly TemporaryDirectory _verzeichnis;

            public FertigeMail(MailMessage nachricht, int firmaId, TemporaryDirectory verzeichnis)
            {
                Nachricht = nachricht;
                FirmaId = firmaId;
                _verzeichnis = verzeichnis;
            }

            public MailMessage Nachricht { get; }

            public int FirmaId { get; }

            public event EventHandler<AsyncCompletedEventArgs> Sent;

            public void OnSent(Exception error)
            {
                Sent?.Invoke(this, new AsyncCompletedEventArgs(error, false, null));
            }

            public void Dispose()
            {
                Nachricht.Dispose();
                _verzeichnis?.Dispose();
            }
        }
    }
}
