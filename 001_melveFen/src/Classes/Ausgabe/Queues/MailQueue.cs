using System.Threading.Tasks;
using melveFen.Classes.Mail;
using melveFen.Classes.Mail.Messages.Factories;
using melveFen.Classes.Mail.Worker;
using prireTec.classes.Models.Ausgabe.EMail;
using prireTec.classes.solsaTec;

namespace melveFen.Classes.Ausgabe.Queues
{
    /// <summary>
    /// Sends the mails in the background, one queue a company (<see cref="MailQueuePool{T}"/>), each through the
    /// <see cref="Mailer"/> of its company's mail settings.
    /// </summary>
    public class MailQueue
    {
        public static readonly MailQueue Instance = new MailQueue();

        private readonly MailQueuePool<MailVersand> _queues = new MailQueuePool<MailVersand>();

        /// <summary>Puts the mail behind the ones of its company queued before it.</summary>
        public Task Enqueue(IMailMessage message)
        {
            lock (_queues)
            {
                return _queues.Enqueue(new MailVersand(message));
            }
        }

        private sealed class MailVersand : ICylatroMailMessageFactory
        {
            private readonly IMailMessage _message;

            public MailVersand(IMailMessage message)
            {
                _message = message;
                Firma = new cylatroFirma { kFirma = message.FirmaId };
            }

            public cylatroFirma Firma { get; }

            public void Send(Mailer oMailer)
            {
                using (_message.Nachricht)
                {
                    oMailer.Send(_message.Nachricht);
                }
            }
        }
    }
}
