using System.Collections.Generic;
using System.Linq;
using melveFen.Classes.Ausgabe.Prozesse;
using melveFen.Classes.Background;
using melveFen.Classes.Mail;
using melveFen.Classes.Mail.Worker;
using prireTec.classes.Models.Ausgabe.EMail;

namespace melveFen.Classes.Ausgabe.Queues
{
    /// <summary>
    /// Sends the mails in the background, one queue a company (<see cref="MailQueuePool{T}"/>), each through the
    /// <see cref="Mailer"/> of its company's mail settings, and keeps the mails queued since the start for the background
    /// process management.
    /// </summary>
    public class MailQueue : IMailQueue
    {
        public static readonly MailQueue Instance = new MailQueue();

        private readonly MailQueuePool<MailProzess> _queues = new MailQueuePool<MailProzess>();
        private readonly List<MailProzess> _prozesse = new List<MailProzess>();

        /// <summary>The mails queued since the start, the first first.</summary>
        public IList<IBackgroundProcess> Prozesse
        {
            get
            {
                lock (_queues)
                {
                    return _prozesse.Cast<IBackgroundProcess>().ToList();
                }
            }
        }

        /// <summary>Puts the mail behind the ones of its company queued before it.</summary>
        public void Enqueue(MailProzess process)
        {
            lock (_queues)
            {
                if (!_prozesse.Contains(process))
                {
                    _prozesse.Add(process);
                }

                process.Task = _queues.Enqueue(process);
            }
        }

        public void Enqueue(IMailMessage message)
        {
            Enqueue(new MailProzess(message));
        }
    }
}
