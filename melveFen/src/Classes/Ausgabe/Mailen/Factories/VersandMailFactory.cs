/*
 * Builds the shipping-notification email for a delivery note. It fills the shipping mail
 * template's subject, plain text and HTML with values from the note's order, customer, company and
 * latest shipment, then hands them to the base factory. When the send succeeds, it stores the send
 * time on the delivery note.
 */
using System;
using System.IO;
using System.Linq;
using System.Net.Mime;
using melveFen.Classes.Ausgabe.Mailen;
using melveFen.Classes.Tools;
using prireTec;
using prireTec.classes.solsaTec;
using prireTec.classes.Models.Ausgabe.EMail;
using CYLATRO.Ausgabe.Mailen.Factories;

namespace melveFen.Classes.Ausgabe.Mailen.Factories
{
	public class VersandMailFactory : MailFactoryBase
	{
		private readonly cylatroLieferschein m_lieferschein;

		public VersandMailFactory(cylatroLieferschein lieferschein)
		{
			m_lieferschein = lieferschein;
		}

		public virtual IMailMessage Create()
		{
			// Without a shipping address no mail is built, so callers must handle a null result.
			if (string.IsNullOrWhiteSpace(m_lieferschein.VersandmailAdresse)) return null;

			// The template variables are resolved against the order's customer and company, the
			// delivery note, and the shipment with the newest dVersendet.
			Recipients = m_lieferschein.VersandmailAdresse;

			//Textvorlage füllen
			var vorlage = new TextvorlagenFuellen(m_lieferschein.Auftrag.tKunde_kKunde, 0,
				m_lieferschein.Auftrag.kFirma, m_lieferschein.kBestellung, 0,
				m_lieferschein.Versand.OrderByDescending(v => v.dVersendet).FirstOrDefault().kVersand, m_lieferschein.kLieferschein, 0);

			// Mail für Versendung holen
			var mailvorlage = new cylatroMailvorlage();
			mailvorlage.init(0, m_lieferschein.Auftrag.kSprache, cylatroMailvorlage.Types.Versenden, m_lieferschein.Auftrag.nPlatform);

			string cSubject, cText, cHTML;
			vorlage.FuelleVariablen(mailvorlage.cSubject, out cSubject);
			vorlage.FuelleVariablen(mailvorlage.cText, out cText);
			vorlage.FuelleVariablen(mailvorlage.cHTML, out cHTML);

			Subject = cSubject;
			BodyHtml = cHTML;
			BodyPlain = cText;

			// Recipients, subject and both bodies must be assigned before base.Create, which
			// builds the message from them.
			var mailMessage = base.Create();
			// Only a send without an error stamps dMailVersand and saves the note, so a failed
			// send leaves the note unmarked.
			mailMessage.Sent += (c, e) =>
				{
					if (e.Error == null)
					{
						m_lieferschein.dMailVersand = DateTime.Now;
						m_lieferschein.saveInDB();
					}
				};

			return mailMessage;
		}
	}
}
