/*
 * Decides whether a bank statement belongs to an account by wrapping both sides in AccountInfo and
 * comparing identifiers from strongest to weakest. When both sides have an IBAN, that comparison
 * alone decides. Otherwise BIC, bank code and account number must not contradict each other, and a
 * field that is empty on either side is ignored. Two records with no comparable identifiers
 * therefore match.
 */
using System;
using Galvira.EBICS;
using Galvira.Sepa;
using Galvira.Swift;

namespace melveFen.Forms.Zahlungsabgleich.Modules.Sepa.Common;

internal static class StatementExtensions
{
    public static bool IsForAccount(this Galvira.Swift.Swift9xxBase statement, Galvira.EBICS.EbicsAccountInfo account)
    {
        return StatementIsForAccount(new AccountInfo(statement), new AccountInfo(account));
    }

    public static bool IsForAccount(this Galvira.Sepa.SepaStatement statement, AccountInfo account)
    {
        // A null account means no filter, so every SEPA statement is accepted.
        if (account == null)
        {
            return true;
        }

        return StatementIsForAccount(new AccountInfo(statement), account);
    }

    public static bool StatementIsForAccount(AccountInfo statement, AccountInfo account)
    {
        // With both IBANs present the result is their equality, and BIC, bank code and account
        // number are never looked at.
        if (account.IBAN != SepaIBAN.NullIBAN && statement.IBAN != SepaIBAN.NullIBAN)
        {
            return account.IBAN.Equals(statement.IBAN);
        }

        // Differing BICs reject the match, but equal BICs only let the later checks run.
        if (account.BIC != SepaBIC.NullBIC && statement.BIC != SepaBIC.NullBIC)
        {
            if (!account.BIC.Equals(statement.BIC))
            {
                return false;
            }
        }

        // Bank codes are compared case-insensitively, and only when both sides have one.
        if (!string.IsNullOrEmpty(account.BankCode) && !string.IsNullOrEmpty(statement.BankCode) &&
            !string.Equals(account.BankCode, statement.BankCode, StringComparison.OrdinalIgnoreCase))
        {
            return false;
        }

        if (!string.IsNullOrEmpty(account.AccountNumber) && !string.IsNullOrEmpty(statement.AccountNumber) &&
            !string.Equals(account.AccountNumber, statement.AccountNumber, StringComparison.OrdinalIgnoreCase))
        {
            // Account numbers may differ by padding, so a match is accepted when the longer one
            // is the shorter one with leading zeros. For example, "12345" matches "0000012345".
            string longNumber;
            string shortNumber;
            if (account.AccountNumber.Length > statement.AccountNumber.Length)
            {
                longNumber = account.AccountNumber;
                shortNumber = statement.AccountNumber;
            }
            else
            {
                longNumber = statement.AccountNumber;
                shortNumber = account.AccountNumber;
            }

            // With "1012345" and "12345" the suffix matches, but the prefix "10" is not all zeros,
            // so the match is rejected.
            if (!longNumber.EndsWith(shortNumber, StringComparison.OrdinalIgnoreCase) ||
                longNumber.Substring(0, longNumber.Length - shortNumber.Length).TrimStart('0').Length != 0)
            {
                return false;
            }
        }

        // Reaching this point means no identifier present on both sides contradicted the other.
        return true;
    }
}
