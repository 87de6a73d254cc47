/*
 * Builds one SMTP client from a settings object and uses it for every Send. Send keeps a From
 * already on the message and appends the configured blind copies. It logs the result. On failure,
 * it attaches server, credential, recipient and subject details, then rethrows SMTP errors
 * unchanged or wraps any other error.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Mail;
using melveFen.Classes.Mail.Exceptions;
using melveFen.Classes.Mail.Messages;
using melveFen.Models.Mail;
using prireTec.classes.solsaTec;
using lormeDor;
using lormeDor.Extensions;

namespace melveFen.Classes.Mail
{
	/// <summary>
	/// Sends mail with blind copies and server taken from the mail settings, and their sender where the mail (its
	/// template's) brings none.
	/// </summary>
	public class Mailer : IMailer
	{
		private readonly MailAddress oSender;
		private readonly SmtpClientEx oSmtpClient;
		/// <summary>
		/// Copied once from the settings; Send appends all of these addresses to every message it
		/// sends.
		/// </summary>
		private readonly MailAddressCollection lBcc = new MailAddressCollection();

		public Mailer(MailEinstellungen oMailEinstellungen)
		{
			oSender = oMailEinstellungen.oFrom;
			lBcc.AddRange(oMailEinstellungen.oBcc_list);
			// A port of 0 or less uses the constructor without a port, so the client keeps its
			// default port.
			if (oMailEinstellungen.nPort > 0)
			{
				oSmtpClient = new SmtpClientEx(oMailEinstellungen.cSMTPServer, oMailEinstellungen.nPort);
			}
			else
			{
				oSmtpClient = new SmtpClientEx(oMailEinstellungen.cSMTPServer);
			}
			
			oSmtpClient.EnableSsl = oMailEinstellungen.bUseTLS;
			oSmtpClient.DeliveryMethod = SmtpDeliveryMethod.Network;
			// 120000 ms allows two minutes per send.
			oSmtpClient.Timeout = 120000;

			if (!string.IsNullOrEmpty(oMailEinstellungen.cUserName))
			{
				oSmtpClient.UseDefaultCredentials = false;
				oSmtpClient.Credentials = new BlockGSSAPINTLMCredential(oMailEinstellungen.cUserName, oMailEinstellungen.cPassword);
			}

			// Process-wide callback that replaces any earlier one. A certificate passes only when
			// no SSL policy errors were reported.
			ServicePointManager.ServerCertificateValidationCallback = ValidateServerCertificate;
		}
	
		public void Send(MailMessage oMailMessage)
		{
			try
			{
				oMailMessage.From = oMailMessage.From ?? oSender;
				// Appends to the message's own Bcc list, so sending the same message object again
				// adds these addresses a second time.
				oMailMessage.Bcc.AddRange(lBcc);

				oSmtpClient.Send(oMailMessage);
				// There is no recipient check here; FirstOrDefault keeps the log line from
				// throwing when To is empty.
				zenreNo.Log(string.Format("E-Mail gesendet. " +
											"An: {0} Betreff: {1}", oMailMessage.To.FirstOrDefault(), oMailMessage.Subject), zenreNo.Typ.cylatroUserLog);
			}
			catch (Exception r)
			{
				try
				{
					zenreNo.Log(string.Format("E-Mail Sendefehler. " +
												"An: {0} Betreff: {1} Fehler: {2}", oMailMessage.To.FirstOrDefault(), oMailMessage.Subject, r.Message), zenreNo.Typ.cylatroUserLog);
				}
				catch {}
				r.AddDebugInformation("SMTP-Server", string.Format("{0}:{1}", oSmtpClient.Host, oSmtpClient.Port));
				if (oSmtpClient.Credentials != null)
				{
					r.AddDebugInformation("Authentifikation", ((BlockGSSAPINTLMCredential)oSmtpClient.Credentials).DebugInfo);
				}
				foreach (MailAddress empf in oMailMessage.To)
				{
					r.AddDebugInformation("Empfänger", empf.Address);
				}
				foreach (MailAddress bcc in oMailMessage.Bcc)
				{
					r.AddDebugInformation("Bcc", bcc.Address);
				}
				r.AddDebugInformation("Subject", oMailMessage.Subject);

				if (r is SmtpException)
				{
					throw;
				}
				throw new cylatroMailException("Allgemeiner Fehler beim Senden der Mail", r);
			}
		}

		private static bool ValidateServerCertificate(object s, System.Security.Cryptography.X509Certificates.X509Certificate certificate, System.Security.Cryptography.X509Certificates.X509Chain chain, System.Net.Security.SslPolicyErrors sslPolicyErrors)
		{
			return sslPolicyErrors == System.Net.Security.SslPolicyErrors.None;
		}

  
	}
}
