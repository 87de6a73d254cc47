/*
 * Contract for anything that can send a prepared mail message.
 */
using System.Net.Mail;

namespace melveFen.Classes.Mail
{
	public interface IMailer
	{
		void Send(MailMessage oMailMessage);
	}
}
