using System;
using System.Linq;
using System.Net.Mail;
using melveFen.Classes.Ausgabe.Queues;
using melveFen.Classes.Mail;
using melveFen.Classes.Mail.Messages.Factories;
using prireTec.classes.Models.Ausgabe.EMail;
using prireTec.classes.solsaTec;

namespace melveFen.Classes.Ausgabe.Prozesse
{
    /// <summary>
    /// One mail on the mail queue of its company, sent through the company's <see cref="Mailer"/>; a mail that failed
    /// keeps its message, so that it can be sent again.
    /// </summary>
    public class MailProzess : ProzessBase, ICylatroMailMessageFactory
    {
        private readonly IMailMessage _message;

        public MailProzess(IMailMessage message)
        {
            _message = message;
            Firma = new cylatroFirma { kFirma = message.FirmaId };
        }

        public cylatroFirma Firma { get; }

        /// <summary>The recipients and the subject.</summary>
        public override string Description => string.Join(", ", _message.Nachricht.To.Select(adresse => adresse.Address)) + ": " + _message.Nachricht.Subject;

        public void Send(Mailer oMailer)
        {
            Execute(() =>
            {
                ProgressMessage = CoreAusgabeResources.MailProzess_Execute_Mail_wird_gesendet;
                // A mail sent again reads its attachments from their start.
                foreach (Attachment anhang in _message.Nachricht.Attachments.Where(anhang => anhang.ContentStream.CanSeek))
                {
                    anhang.ContentStream.Position = 0;
                }

                try
                {
                    oMailer.Send(_message.Nachricht);
                }
                catch (Exception ex)
                {
                    _message.OnSent(ex);
                    throw;
                }

                _message.OnSent(null);
                _message.Dispose();
                ProgressMessage = string.Empty;
            });
        }

        protected override void Enqueue()
        {
            MailQueue.Instance.Enqueue(this);
        }
    }
}
