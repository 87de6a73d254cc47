/*
 * Extension methods on a bank contact object that classify its security setup and build a text
 * block for logging. The three boolean checks read only the contact's media type and procedure
 * flags, and LoggingInfo combines contact and account details into one multi-line string.
 */
using System.Collections.Generic;
using System.Text;
using Galvira.FinTS;

namespace melveFen.Forms.Zahlungsabgleich.Modules.Sepa.FinTS
{
    public static class FinContactExtension
    {
        /// <summary>
        /// True only for the photoTAN media type; no other media type counts as needing
        /// interaction.
        /// </summary>
        public static bool NeedsInteractionToReceiveTransactions(this FinContact finContact)
        {
            return finContact.SecurityMediaType == FinSecurityMediaType.PhotoTAN;
        }

        public static bool HasCredentials(this FinContact finContact)
        {
            // PIN/TAN contacts always count as having credentials, while RSA contacts count only
            // when they do not use photoTAN. For example, RSA with a local key file gives true,
            // and RSA with photoTAN gives false.
            return finContact.IsPinTan || (finContact.IsRSA && finContact.SecurityMediaType != FinSecurityMediaType.PhotoTAN);
        }

        public static bool HasKeyFile(this FinContact finContact)
        {
            return finContact.SecurityMediaType == FinSecurityMediaType.LocalFile;
        }

        /// <summary>
        /// A null contact is skipped, but the account sequence is enumerated regardless, so
        /// finAcctInfo must not be null.
        /// </summary>
        public static string LoggingInfo(this FinContact finContact, IEnumerable<FinAcctInfo> finAcctInfo)
        {
            var info = new StringBuilder();

            if (finContact != null)
            {
                info.AppendLine($"ContactName:{finContact.ContactName}; UserID:{finContact.UserID}; BLZ:{finContact.BankCode}; CustSysID:{finContact.CustSysID}; DefaultCustID:{finContact.DefaultCustID};");
                // The else-if chain reports only the first matching procedure, so RDH takes
                // precedence over RAH, and RAH over PIN/TAN.
                if (finContact.IsRDH)
                {
                    info.Append("Verfahren: IsRDH;");
                }
                else if (finContact.IsRAH)
                {
                    info.Append("Verfahren: IsRAH;");
                }
                else if (finContact.IsPinTan)
                {
                    info.Append("Verfahren: IsPinTan;");
                }
                else
                {
                    info.Append("Unbekanntes Verschlüsselungsverfahren;");
                }

                if (finContact.IsRSA)
                {
                    info.Append("IsRSA;");
                }

                // Starts with a space because it continues the same line as the procedure text
                // appended above.
                info.AppendLine($" IsSynchronised: {finContact.IsSynchronised};");
                info.AppendLine($"SecurityMediaType: {finContact.SecurityMediaType};");
            }

            foreach (var account in finAcctInfo)
            {
                info.AppendLine($"AcctHolderName:{account.AcctHolderName}; AcctName:{account.AcctName}; AcctNo:{account.AcctNo}; AcctCcy:{account.AcctCcy}; AcctTypeClass:{account.AcctTypeClass}; BIC:{account.BIC}; IBAN:{account.IBAN}; CustID:{account.CustID};");
            }

            return info.ToString();
        }
    }
}
