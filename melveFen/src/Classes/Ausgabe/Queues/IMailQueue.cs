/*
 * Queues outgoing mail, taking either a full mail process or a single prepared message.
 */
using melveFen.Classes.Ausgabe.Prozesse;
using prireTec.classes.Models.Ausgabe.EMail;

namespace melveFen.Classes.Ausgabe.Queues
{
    public interface IMailQueue
    {
        void Enqueue(MailProzess process);
        void Enqueue(IMailMessage message);
    }
}
