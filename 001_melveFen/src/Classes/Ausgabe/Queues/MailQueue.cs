using System;
using System.Diagnostics;
using System.Net.Mail;
using System.Threading.Tasks;
using prireTec.classes.Models.Ausgabe.EMail;

namespace melveFen.Classes.Ausgabe.Queues
{
    /// <summary>
    /// Sends mails one after the other in the background, through the SMTP server of the program's mail settings
    /// (system.net/mailSettings).
    /// </summary>
    public class MailQueue
    {
        private static readonly Lazy<MailQueue> _instance = new Lazy<MailQueue>(() => new MailQueue());

        private readonly object _sperre = new object();
        private Task _letzte = Task.CompletedTask;

        private MailQueue()
        {
        }

        public static MailQueue Instance => _instance.Value;

        /// <summary>Puts the mail behind the ones queued before it; a mail that cannot be sent is traced.</summary>
        public Task Enqueue(IMailMessage message)
        {
            lock (_sperre)
            {
                _letzte = _letzte.ContinueWith(_ => Senden(message), TaskScheduler.Default);
                return _letzte;
            }
        }

        private static void Senden(IMailMessage message)
        {
            try
            {
                using (var smtp = new SmtpClient())
                using (MailMessage nachricht = message.Nachricht)
                {
                    smtp.Send(nachricht);
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine("Mail an " + message.Nachricht.To + " nicht verschickt: " + ex.Message);
            }
        }
    }
}
