/*
 * Mails are sent through one worker queue per firm. MailQueuePool looks up the queue whose firm
 * matches the mail's firm, creating and keeping it on first use. It then hands the mail to that
 * queue's Enqueue, which queues a delegate that sends the mail through the queue's own Mailer.
 * Stop and StopAndWait are forwarded to every queue the pool has created so far.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using melveFen.Classes.Mail.Messages.Factories;
using melveFen.Classes.Versand.SendungsdatenImport.Worker;
using melveFen.Models.Mail;
using prireTec.classes.solsaTec;

namespace melveFen.Classes.Mail.Worker
{
	public class MailerQueue<T> : ProducerConsumerQueueBase<T>
		where T : ICylatroMailMessageFactory
	{
		public readonly cylatroFirma Firma;
		private readonly Mailer oMailer;
		public MailerQueue(cylatroFirma oFirma)
			: base(1)
		{
			Firma = oFirma;
			// The Mailer is built once per queue from the firm's default mail settings, so every
			// mail in this queue uses those settings.
			oMailer = new Mailer(MailEinstellungen.Default(oFirma));
		}

		public Task Enqueue(T oMail, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
		{
			return Enqueue(() => oMail.Send(oMailer), cancellationToken);
		}
	}
	public class MailQueuePool<T> : IDisposable
		where T : ICylatroMailMessageFactory
	{
		public readonly ReadOnlyCollection<MailerQueue<T>> Queues;
		private readonly List<MailerQueue<T>> _queues = new List<MailerQueue<T>>();

		public MailQueuePool()
		{
			Queues = new ReadOnlyCollection<MailerQueue<T>>(_queues);
		}

		public Task Enqueue(T oMail)
		{
			// Firms are matched with cylatroFirma.Comparer.Default rather than by reference, so
			// two firm objects that compare equal share one queue.
			var oQueue = _queues.FirstOrDefault(oExisting => cylatroFirma.Comparer.Default.Equals(oExisting.Firma, oMail.Firma));
			if (oQueue == null)
			{
				oQueue = new MailerQueue<T>(oMail.Firma);
				_queues.Add(oQueue);
			}

			return oQueue.Enqueue(oMail);
		}
		
		public void Stop()
		{
			foreach (var oQueue in _queues)
				oQueue.Stop();
		}

		public void StopAndWait()
		{
			foreach (var oQueue in _queues)
				oQueue.StopAndWait();
		}

		/// <summary>
		/// Dispose only calls Stop and does not wait for queued mails, unlike StopAndWait.
		/// </summary>
		public void Dispose()
		{
			Stop();
		}
	}
}
