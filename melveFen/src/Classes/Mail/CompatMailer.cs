/*
 * Sends mail through one SMTP server with a fixed sender, both set up once in the constructor.
 * Every path ends in Send, which requires a To recipient, forces Base64 on attachments, stamps the
 * configured sender over any From and logs the result. On failure, Send adds server, credential,
 * recipient and subject details to the exception. The SendHtmlMailCompat overloads build an
 * HtmlMailMessage from strings, pass it to Send and dispose it afterwards.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Mail;
using System.Net.Mime;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using melveFen.Classes.Mail.Exceptions;
using melveFen.Classes.Mail.Messages;
using melveFen.Classes.Mail.Messages.Attachments;
using prireTec.classes.solsaTec;
using lormeDor;
using lormeDor.Extensions;
using lormeDor.Exceptions;

namespace melveFen.Classes.Mail
{
	public class CompatMailer : IMailer
	{
		private readonly MailAddress oSender;
		private readonly SmtpClientEx oSmtpClient;

		/// <summary>
		/// Builds the sender from the address and display name, then leaves all checks and setup to
		/// the other constructor.
		/// </summary>
		public CompatMailer(string cFrom, string cFriendly, bool bEnableSsl, string cHost, int nPort, string cUser, string cPass)
			: this(new MailAddress(cFrom, cFriendly), bEnableSsl, cHost, nPort, cUser, cPass)
		{
		}

		public CompatMailer(MailAddress oSender, bool bEnableSSL, string cHost, int nPort, string cUser, string cPass)
		{
		    // These checks run outside the try, so their exceptions carry no debug information.
		    if (string.IsNullOrEmpty(oSender.Address))
		    {
			    throw new cylatroMailException("Kein E-Mail Absender angegeben");
		    }

		    if (string.IsNullOrEmpty(cHost))
		    {
			    throw new cylatroMailException("Kein E-Mail Server angegeben");
		    }

		    try
		    {
			    this.oSender = oSender;
			    // Timeout is in milliseconds, so 120000 allows two minutes per send.
			    this.oSmtpClient = new SmtpClientEx(cHost, nPort)
			    {
				    EnableSsl = bEnableSSL, 
					DeliveryMethod = SmtpDeliveryMethod.Network, 
					Timeout = 120000
			    };

			    // Without a user name no credentials are set, and the client keeps its defaults.
			    if (!string.IsNullOrEmpty(cUser))
			    {
				    this.oSmtpClient.UseDefaultCredentials = false;
				    this.oSmtpClient.Credentials = new BlockGSSAPINTLMCredential(cUser, cPass);
			    }

			    // This callback is process-wide and replaces any earlier one. It accepts a server
			    // certificate only when the SSL check reported no policy errors.
			    ServicePointManager.ServerCertificateValidationCallback = ValidateServerCertificate;
		    }
		    catch (Exception ex)
		    {
			    ex.AddDebugInformation("Absender", oSender.Address);
			    ex.AddDebugInformation("Host", cHost);
			    ex.AddDebugInformation("Port", nPort);
			    ex.AddDebugInformation("Nutzer", cUser);
			    // Only the password length goes into the debug data, and it is 0 when the password
			    // is null.
			    ex.AddDebugInformation("PW-Length", (cPass == null) ? 0 : cPass.Length);
			    throw;
		    }
		}

		public void Send(MailMessage oMailMessage)
		{
			// This is checked before the try, so the error is neither logged nor wrapped, and
			// To[0] below always exists.
			if (oMailMessage.To.Count == 0)
			{
				throw new cylatroSolvableException("Keinen Empfänger angegeben", "Sie müssen einen Empfänger angeben.");
			}

			try
			{
				foreach (Attachment a in oMailMessage.Attachments)
				{
					a.TransferEncoding = TransferEncoding.Base64;
				}

				// Overwrites any sender already set on the message.
				oMailMessage.From = this.oSender; 

				oSmtpClient.Send(oMailMessage);
				zenreNo.Log("E-Mail gesendet. An: " + oMailMessage.To[0] + " Betreff: " + oMailMessage.Subject, zenreNo.Typ.cylatroUserLog);
			}
			catch (Exception r)
			{
				// A failing log call is swallowed, so the original send error still reaches the
				// caller.
				try
				{
					zenreNo.Log("E-Mail Sendefehler. An: " + oMailMessage.To[0] + " Betreff: " + oMailMessage.Subject + " Fehler: " + r.Message, zenreNo.Typ.cylatroUserLog);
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

				// SMTP errors are rethrown unchanged; anything else is wrapped in a mail exception
				// that keeps the original as its inner exception.
				if (r is SmtpException)
				{
					throw;
				}
				throw new cylatroMailException("Allgemeiner Fehler beim Senden der Mail.", r);
			}
		}

		public void SendHtmlMailCompat(string cTo, string cBcc, string cSubject, string cBodyPlain, string cBodyHtml, string cAttachmentFiles)
		{
			using (HtmlMailMessage oMailMessage = new HtmlMailMessage(cTo, cBcc, cSubject, cBodyPlain, cBodyHtml, cAttachmentFiles))
			{
				Send(oMailMessage);
			}
		}

		public void SendHtmlMailCompat(string cTo, string cBcc, string cSubject, string cBodyPlain, string cBodyHtml, 
										string cAttachmentFiles, int kSprache, int kType)
		{
			// For example, "C:\a\logo.png;C:\b\doc.pdf" becomes two paths. Entries whose file name
			// matches a returned name, ignoring case, are dropped. If the HTML references
			// logo.png, only C:\b\doc.pdf is attached as a regular file.
			List<string> attachmentFilesList = new List<string>(cAttachmentFiles.Split(';'));
			
			//Inline-Attachments aus dem Html extrahieren und aus der Attachmentliste entfernen
			string[] referencedFiles = HtmlTools.ReplaceReferencedImagedFromFileList(ref cBodyHtml, attachmentFilesList);
			attachmentFilesList.RemoveAll(item1 => referencedFiles.Any(item2 => string.Equals(Path.GetFileName(item1), item2, StringComparison.CurrentCultureIgnoreCase)));
			
			using (HtmlMailMessage oMailMessage = new HtmlMailMessage(cTo, cBcc, cSubject,
																cBodyPlain, cBodyHtml, string.Join(";", attachmentFilesList)))
			{
				cylatroMailtexteanhangList oTexteAnhangList = new cylatroMailtexteanhangList();
				// Stored attachments for this language and type are added as in-memory streams
				// before Send, so Send's Base64 loop covers them too.
				oTexteAnhangList.fillBykSpracheAndTypeWithBinaries(kSprache, (cylatroMailtexte.cylatroMailtexteTypes)kType);

				//Anhänge umwandeln
				oMailMessage.Attachments.AddRange(oTexteAnhangList.Select(oAnhang => new Attachment(new MemoryStream(oAnhang.PDFContent),
																										MimeTools.DetectContentType(oAnhang.cName))
																									{
																										Name = oAnhang.cName,
																										NameEncoding = System.Text.Encoding.UTF8,
																									}));

				Send(oMailMessage);
			}
		}

		public void SendHtmlMailCompat(string cTo, string cBcc, string cSubject, string cBodyPlain)
		{
			using (HtmlMailMessage oMailMessage = new HtmlMailMessage(cTo, cBcc, cSubject, cBodyPlain))
			{
				Send(oMailMessage);
			}
		}

		private static bool ValidateServerCertificate(object s, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
		{
			return sslPolicyErrors == SslPolicyErrors.None;
		}
	}
}
