/*
 * Decides whether a SWIFT statement belongs to an EBICS account by comparing IBAN, BIC, bank code
 * and account number in turn, and returns false at the first mismatch. Each pair is compared only
 * when both sides are non-empty, so a value missing on either side never rules the statement out.
 * A statement with no comparable fields therefore matches any account.
 */
using System;
using Galvira.EBICS;
using Galvira.Swift;

namespace melveFen.Forms.Zahlungsabgleich.Modules.Sepa.Common
{
    internal static class SwiftStatementExtensions
    {
        public static bool IsForAccount(this Swift9xxBase statement, EbicsAccountInfo account)
        {
            // The comparison ignores case, so an IBAN written in lower case still matches its
            // upper-case form.
            if (!string.IsNullOrEmpty(account.IBAN) && !string.IsNullOrEmpty(statement.AccountIBAN) &&
                string.Compare(account.IBAN, statement.AccountIBAN, StringComparison.InvariantCultureIgnoreCase) != 0)
            {
                return false;
            }

            if (!string.IsNullOrEmpty(account.BIC) && !string.IsNullOrEmpty(statement.AccountBIC) &&
                string.Compare(account.BIC, statement.AccountBIC, StringComparison.InvariantCultureIgnoreCase) != 0)
            {
                return false;
            }

            if (!string.IsNullOrEmpty(account.BankCode) && !string.IsNullOrEmpty(statement.AccountBankCode) &&
                string.Compare(account.BankCode, statement.AccountBankCode,
                    StringComparison.InvariantCultureIgnoreCase) != 0)
            {
                return false;
            }

            // Account numbers also match when the longer one is the shorter one with leading
            // zeros, e.g. "1234567" against "0001234567", so padding does not make them differ.
            if (!string.IsNullOrEmpty(account.AcctNo) &&
                !string.IsNullOrEmpty(statement.AccountNumber))
            {
                if (string.Compare(account.AcctNo, statement.AccountNumber,
                    StringComparison.InvariantCultureIgnoreCase) != 0)
                {
                    string longer;
                    string shorter;

                    if (account.AcctNo.Length > statement.AccountNumber.Length)
                    {
                        longer  = account.AcctNo;
                        shorter = statement.AccountNumber;
                    }
                    else
                    {
                        longer  = statement.AccountNumber;
                        shorter = account.AcctNo;
                    }

                    // The part of the longer number in front of the shorter one must be only
                    // zeros. "0001234567" against "1234567" leaves "000", which trims to empty and
                    // matches, while "9991234567" leaves "999" and fails. Numbers of equal length
                    // that differ fail at EndsWith.
                    if (!longer.EndsWith(shorter, StringComparison.OrdinalIgnoreCase) ||
                        longer.Substring(0, longer.Length - shorter.Length).TrimStart('0').Length != 0)
                    {
                        return false;
                    }
                }
            }

            return true;
        }
    }
}
