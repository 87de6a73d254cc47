/*
 * Extension methods on FinContact that classify how a contact authenticates, using its security
 * media type and its PIN/TAN and RSA flags, and that build a multi-line log text for the contact
 * and its accounts. The predicates only read the contact's properties and share no state.
 * LoggingInfo accepts a null contact and then lists only the accounts.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace melveFen.Forms.Zahlungsabgleich.Modules.FinTS.Extensions
{
    /// <summary>
    /// Extensions für FinContact
    /// </summary>
    public static class FinContactExtension
    {
        /// <summary>
        /// True only for chip-card media; every other media type, including File, yields false.
        /// </summary>
        public static bool NeedsInteractionToReceiveTransactions(this Galvira.FinTS.FinContact finContact) => finContact.SecurityMediaType == Galvira.FinTS.FinSecurityMediaType.ChipCard;

        /// <summary>
        /// Prüft ob der Finanzkontakt zum Senden benutzerdefinerte Anmeldeinformationen benötigt.
        /// Das ist der Fall, wenn die Chipkarte nicht für die Zahlung genutzt wird.
        /// </summary>
        public static bool HasCredentials(this Galvira.FinTS.FinContact finContact)
        {
            // Example: a PIN/TAN contact returns true whatever its media type, an RSA contact
            // returns true with file media but false with a chip card, and a contact that is
            // neither returns false.
            return (finContact.IsPinTan || (finContact.IsRSA && finContact.SecurityMediaType != Galvira.FinTS.FinSecurityMediaType.ChipCard));
        }

        /// <summary>
        /// Prüft ob der KeyContainer des FinContact eine Schlüsseldatei enthält.
        /// </summary>
        /// <param name="finContact">Der zu prüfende FinContact.</param>
        /// <returns>true, wenn eine Schlüsseldatei vorhanden ist, sonst false.</returns>
        public static bool HasKeyFile(this Galvira.FinTS.FinContact finContact) => finContact.SecurityMediaType == Galvira.FinTS.FinSecurityMediaType.File;

        /// <summary>
        /// Returns the contact details followed by one line per account. finAcctInfo is enumerated
        /// without a null check, so it must not be null; an empty sequence adds no account lines.
        /// </summary>
        public static string LoggingInfo(this Galvira.FinTS.FinContact finContact, IEnumerable<Galvira.FinTS.FinAcctInfo> finAcctInfo)
        {
            var builder = new StringBuilder();
            // A null contact skips the whole contact section, so only account lines are returned.
            if (finContact != null)
            {
                builder.AppendLine("Benutzername: " + finContact.ContactName +
                                   "; User ID: " + finContact.UserID +
                                   "; Bankcode: " + finContact.BankCode +
                                   "; Cust Sys ID: " + finContact.CustSysID +
                                   "; Default Cust ID: " + finContact.DefaultCustID +
                                   "; ");

                // The branches are tested in this order and only the first matching flag is
                // written, so a contact with several of these flags is logged under the earliest
                // one.
                if (finContact.IsRDH)
                {
                    builder.Append("Gesicherung: RDH-SChiffrat");
                }
                else if (finContact.IsRAH)
                {
                    builder.Append("Gesicherung: RAH-Signatur");
                }
                else if (finContact.IsDDV)
                {
                    builder.Append("Gesicherung: DDV-Schiffrat");
                }
                else if (finContact.IsPinTan)
                {
                    builder.Append("Gesicherung: PIN und TAN");
                }
                else
                {
                    builder.Append("Gesicherung: undefiniert");
                }

                // Independent of the branch above, the RSA note is appended to the same line as
                // the security method.
                if (finContact.IsRSA)
                {
                    builder.Append(", RSA-Signatur");
                }

                // The leading line break ends the security line started with Append, because
                // Append adds no line break of its own.
                builder.AppendLine($"\nSynchronisiert: {finContact.IsSynchronised}");
                builder.AppendLine($"SecurtyMediaType: {finContact.SecurityMediaType}");
            }

            foreach (var finAccount in finAcctInfo)
            {
                builder.AppendLine($"AcctHolderName: {finAccount.AcctHolderName}, AcctName: {finAccount.AcctName}, AcctNo: {finAccount.AcctNo}, AcctCcy: {finAccount.AcctCcy}, AcctTypeClass: {finAccount.AcctTypeClass}, BIC: {finAccount.BIC}, IBAN: {finAccount.IBAN}, CustID: {finAccount.CustID}");
            }

            return builder.ToString();
        }
    }
}
