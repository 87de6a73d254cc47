/*
 * Extension methods for an EbicsContact: loading it from an XML string, deriving flags from its
 * security medium type and key state, and building a multi-line text for logging. The
 * USB_SECURITY_MEDIA type makes NeedsInteractionToReceiveTransactions true and HasCredentials
 * false, while the AN005 USB type is the only one for which HasKeyFile is true.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using Galvira.EBICS;

namespace melveFen.Forms.Zahlungsabgleich.Modules.EBICS.Extensions
{
	/// <summary>
	/// Implementiert Extensionmethoden für das <see cref="EbicsContact"/>-Objekt.
	/// </summary>
	internal static class EbicsContactExtension
	{
		/// <summary>
		/// Beliefert XML-Element <paramref name="ebicsContact"/> mit dem angegebenen <paramref name="xml"/>.
		/// </summary>
		/// <param name="ebicsContact"></param>
		/// <param name="xml"></param>
		/// <param name="ebicsVersion"></param>
		internal static void LoadXml(this EbicsContact ebicsContact, string xml, EbicsVersion ebicsVersion = EbicsVersion.EBICS_VERSDYN_SETTINGS)
		{
			// A null contact throws, whereas a blank or whitespace XML string returns silently and
			// leaves the contact unchanged.
			if (ebicsContact == null) throw new ArgumentNullException(nameof(ebicsContact));

			if (string.IsNullOrWhiteSpace(xml))
			{
				return;
			}
			
			var doc = new XmlDocument();
			// Malformed XML makes XmlDocument.LoadXml throw an XmlException, which is not caught
			// here.
			doc.LoadXml(xml);

			// The contact parses its own root element; callers that omit the version get
			// EBICS_VERSDYN_SETTINGS.
			ebicsContact.ParseXml(doc.DocumentElement, ebicsVersion);
		}

		internal static bool NeedsInteractionToReceiveTransactions(this EbicsContact ebicsContact)
		{
			return ebicsContact.SecurityMediumType == EbicsSecurityMediumType.USB_SECURITY_MEDIA;
		}

		internal static bool IsSynchronised(this EbicsContact ebicsContact)
		{
			// Counts as synchronised only when both bank keys and user keys are present.
			return ebicsContact.HaveBankKeys && ebicsContact.HaveUserKeys;
		}

		internal static bool HasCredentials(this EbicsContact ebicsContact)
		{
			// Exact opposite of NeedsInteractionToReceiveTransactions, so the AN005 USB type still
			// counts as having credentials.
			return ebicsContact.SecurityMediumType != EbicsSecurityMediumType.USB_SECURITY_MEDIA;
		}

		internal static bool HasKeyFile(this EbicsContact ebicsContact)
		{
            return ebicsContact.SecurityMediumType == EbicsSecurityMediumType.USB_SECURITY_MEDIA_TYPE_AN005;
		}

		internal static string LoggingInfo(this EbicsContact ebicsContact, IEnumerable<EbicsAccountInfo> accountInfoEnumerable)
		{
			var sb = new StringBuilder();

			// With a null contact only the account blocks are written; the account sequence itself
			// is enumerated unconditionally and must not be null.
			if(ebicsContact != null)
			{
				sb.AppendLine($"ContactName           :{ebicsContact.ContactName}");
				sb.AppendLine($"UserId                :{ebicsContact.UserID}");
				sb.AppendLine($"SystemId              :{ebicsContact.SystemID}");
				sb.AppendLine("is synchronized       :" + ebicsContact.IsSynchronised());
				sb.AppendLine($"SecurityMediumType    :{ebicsContact.SecurityMediumType}");
			}

			// Each account adds a block of nine labelled lines.
			foreach (var accountInfo in accountInfoEnumerable)
			{
				sb.AppendLine($"AccountHolder         :{accountInfo.AccountHolder}");
				sb.AppendLine($"AccountHolderRole     :{accountInfo.AccountHolderRole}");
				sb.AppendLine($"AcctNo                :{accountInfo.AcctNo}");
				sb.AppendLine($"AcctNoRole            :{accountInfo.AcctNoRole}");
				sb.AppendLine($"BankCode              :{accountInfo.BankCode}");
				sb.AppendLine($"BankCodeRole          :{accountInfo.BankCodeRole}");
				sb.AppendLine($"BIC                   :{accountInfo.BIC}");
				sb.AppendLine($"IBAN                  :{accountInfo.IBAN}");
				sb.AppendLine($"Currency              :{accountInfo.Currency}");
			}

			return sb.ToString();
		}
	}
}
