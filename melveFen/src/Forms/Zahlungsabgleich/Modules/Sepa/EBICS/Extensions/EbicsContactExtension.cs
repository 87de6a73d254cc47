/*
 * Adds helpers to EbicsContact: predicates based on its security medium type and key flags, XML
 * load and save in the same root-element form as the account-info extensions, and a multi-line log
 * text for the contact and its accounts. Unlike the account variant, LoadXml rejects a null
 * contact and lets XML parse errors propagate to the caller.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using Galvira.EBICS;

namespace melveFen.Forms.Zahlungsabgleich.Modules.Sepa.EBICS.Extensions;

internal static class EbicsContactExtension
{
    #region Methods

    /// <summary>
    /// An NPKIRING medium counts as needing user interaction, and HasCredentials below is the exact
    /// negation of this test.
    /// </summary>
    internal static bool NeedsInteractionToReceiveTransactions(this EbicsContact ebicsContact)
    {
        return ebicsContact.SecurityMediumType == EbicsSecurityMediumType.NPKIRING;
    }

    /// <summary>
    /// Returns true only when both bank keys and user keys are present.
    /// </summary>
    internal static bool IsSynchronised(this EbicsContact ebicsContact)
    {
        return ebicsContact.HaveBankKeys && ebicsContact.HaveUserKeys;
    }

    internal static bool HasCredentials(this EbicsContact ebicsContact)
    {
        return (ebicsContact.SecurityMediumType != EbicsSecurityMediumType.NPKIRING);
    }

    internal static bool HasKeyFile(this EbicsContact ebicsContact)
    {
        // Only the OTHERS medium type counts as having a key file.
        return (ebicsContact.SecurityMediumType == EbicsSecurityMediumType.OTHERS);
    }

    internal static void LoadXml(this EbicsContact ebicsContact, string xml, EbicsVersion ebicsVersion = EbicsVersion.H005)
    {
        if (ebicsContact == null)
            throw new ArgumentNullException(nameof(ebicsContact));

        // Empty or whitespace-only XML leaves the contact unchanged, while malformed XML throws
        // from XmlDocument.LoadXml.
        if (string.IsNullOrWhiteSpace(xml))
            return;

        var xmlDocument = new XmlDocument();
        xmlDocument.LoadXml(xml);

        ebicsContact.ParseXml(xmlDocument.DocumentElement, ebicsVersion);
    }

    internal static string SaveXml(this EbicsContact ebicsContact, EbicsVersion version = EbicsVersion.H005)
    {
        return ebicsContact.BuildXmlDocument(version)?.DocumentElement?.OuterXml;
    }

    /// <summary>
    /// A null contact is allowed and its lines are simply omitted. accountInfoEnumerable is
    /// enumerated directly, so it must not be null. Each account adds one line.
    /// </summary>
    internal static string LoggingInfo(this EbicsContact ebicsContact, IEnumerable<EbicsAccountInfo> accountInfoEnumerable)
    {
        var log = new StringBuilder();

        if (ebicsContact != null)
        {
            log.AppendLine($"ContactName:{ebicsContact.ContactName}; UserID:{ebicsContact.UserID}; SystemID:{ebicsContact.SystemID};");
            log.AppendLine($"IsSynchronised: {ebicsContact.IsSynchronised()};");
            log.AppendLine($"SecurityMediaType: {ebicsContact.SecurityMediumType};");
        }

        foreach (var accountInfo in accountInfoEnumerable)
        {
            log.AppendLine($"AccountHolder:{accountInfo.AccountHolder}; AccountHolderRole:{accountInfo.AccountHolderRole}; AcctNo:{accountInfo.AcctNo}; AcctNoRole:{accountInfo.AcctNoRole}; BankCode:{accountInfo.BankCode}; BankCodeRole:{accountInfo.BankCodeRole}; BIC:{accountInfo.BIC}; IBAN:{accountInfo.IBAN}; Currency:{accountInfo.Currency};");
        }

        return log.ToString();
    }

    #endregion
}
