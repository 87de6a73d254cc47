/*
 * Builds shipping mails for delivery notes as jobs on a worker queue and hands each built mail to
 * a mail queue. One overload only describes the jobs lazily, and the other runs them to the end.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using melveFen.Classes.Ausgabe.Mailen.Factories;
using melveFen.Classes.Ausgabe.Queues;
using melveFen.Classes.Versand.SendungsdatenImport.Worker;
using prireTec.classes.solsaTec;

namespace melveFen.Classes.Versand.SendungsdatenImport.Controller
{
    public static class VersandmailSenden
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static IEnumerable<VersandmailSendenResult> sendeVersandmails(IEnumerable<cylatroLieferschein> oLieferscheine_enum, IMailQueue oMailQueue, ProducerConsumerQueue oMailCreatorQueue)
        {
            // Select is deferred: no job is enqueued until the result is enumerated, and
            // enumerating it twice enqueues every note twice. Each result pairs the note with the
            // Task that Enqueue returns.
            return oLieferscheine_enum
                .Select(tmpLieferschein =>
                    new VersandmailSendenResult(tmpLieferschein, oMailCreatorQueue.Enqueue(() => {
                        var oMessageFactory = new VersandMailFactory(tmpLieferschein);
                        var oMessage = oMessageFactory.Create();
                        // When the factory returns null for a note, no mail is queued for it.
                        if(oMessage != null)
                        {
                            oMailQueue.Enqueue(oMessage);
                        }
                    }))
                );
        }

        /// <summary>
        /// Sends the shipping mails of the delivery notes through the program's mail queue, building one mail at a time, and
        /// returns once each is built and queued.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void sendeVersandmails(IEnumerable<cylatroLieferschein> oLieferscheine_enum)
        {
            var oMailCreatorQueue = new ProducerConsumerQueue(1);
            // ToList forces the enumeration so that every job is enqueued before StopAndWait is
            // called.
            sendeVersandmails(oLieferscheine_enum, MailQueue.Instance, oMailCreatorQueue).ToList();
            oMailCreatorQueue.StopAndWait();
        }
    }

    /// <summary>
    /// Lets a caller follow, per note, the job that builds its mail.
    /// </summary>
    public class VersandmailSendenResult
    {
        public cylatroLieferschein oLieferschein;
        public System.Threading.Tasks.Task             Task;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public VersandmailSendenResult(cylatroLieferschein oLieferschein, System.Threading.Tasks.Task task)
        {
            this.oLieferschein = oLieferschein;
            Task = task;
        }
    }

}
