/*
 * Extension methods on FinContact that classify a contact's login style from its protocol flags
 * and security media type, and build a multi-line text of contact and account details for logging.
 * IsInteractive and HasLogin split RDH contacts by media type: chipcard RDH counts as interactive,
 * while any other RDH media counts as a login. HasKeyFile narrows that login branch to key-file
 * media, so it is true only where HasLogin's RDH clause also holds. LoggingInfo is independent of
 * the other three and reads only public fields.
 */
namespace melveFen.Forms.Zahlungsabgleich.Modules.Hbci
{
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using System.Text;

    using Galvira.FinTS;

    /// <summary>
    /// Contains extensions for the FinContact type.
    /// </summary>
    public static class FinContactExtension
    {
        /// <summary>
        /// Determins whether this FinContact has an interactive login (RDHx chipcard or DDV).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsInteractive(this FinContact finContact)
            => finContact.IsDDV ||
               (finContact.IsRDH && finContact.SecurityMediaType == FinSecurityMediaType.Chipcard);

        /// <summary>
        /// Determines whether this FinContact has a traditional login (PIN/TAN or userid/password in RDH mode).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool HasLogin(this FinContact finContact)
            => finContact.IsPinTan ||
               (finContact.IsRDH && finContact.SecurityMediaType != FinSecurityMediaType.Chipcard);

        /// <summary>
        /// Determines whether this FinContact has a PKCS#12 key file.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool HasKeyFile(this FinContact finContact)
            => finContact.IsRDH && finContact.SecurityMediaType == FinSecurityMediaType.KeyFile;

        /// <summary>
        /// Gets a string that describes the public contact and account information.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string LoggingInfo(this FinContact finContact, IEnumerable<FinAcctInfo> finAcctInfo)
        {
            var info = new StringBuilder();

            // A null contact skips this whole section, so the text then holds only the account
            // blocks.
            if (finContact != null)
            {
                // The Protocol label ends without a line break so that the protocol name appended
                // below lands on the same line.
                info.AppendLine("Name:           \t" + finContact.ContactName
                            + "\nUserID:         \t" + finContact.UserID
                            + "\nBankCode:       \t" + finContact.BankCode
                            + "\nCustSysID:      \t" + finContact.CustSysID
                            + "\nCustomerID:     \t" + finContact.DefaultCustID
                            + "\nProtocol:       \t");

                // The flags are tested in a fixed order and the first match wins, so a contact
                // flagged as both RDH and DDV is shown only as RDH.
                if (finContact.IsRDH)
                {
                    info.Append("RDH");
                }
                else if (finContact.IsDDV)
                {
                    info.Append("DDV");
                }
                else if (finContact.IsPinTan)
                {
                    info.Append("PIN/TAN");
                }
                else if (finContact.IsRSA)
                {
                    info.Append("RSA (HBCI V4 signature, only)");
                }
                else
                {
                    info.Append(" <unknown>");
                }

                // The leading newline closes the Protocol line that the branches above left open.
                info.AppendLine($"\nSynchronised:   \t{finContact.IsSynchronised}");
                info.AppendLine($"SecurityMediaType:\t{finContact.SecurityMediaType}");
            }

            // Each account's AppendLine begins with a newline, which leaves a blank line between
            // the previous text and the account block.
            foreach (var acctInfo in finAcctInfo)
            {
                info.AppendLine($"\nAccount:\n\tHolder:\t{acctInfo.AcctHolderName}" +
                            $"\n\tName:\t{acctInfo.AcctName}" +
                            $"\n\tNumber:\t{acctInfo.AcctNo}" +
                            $"\n\tUnit:\t{acctInfo.AcctCcy}" +
                            $"\n\tType:\t{acctInfo.AcctTypeClass}" +
                            $"\n\tBIC:\t{acctInfo.BIC}; IBAN:\t{acctInfo.IBAN}" +
                            $"\n\tOwner UserID:\t{acctInfo.CustID}; SEPA:\t{acctInfo.SepaAcct}");
            }

            // With a null contact and no accounts this is an empty string.
            return info.ToString();
        }
    }
}
