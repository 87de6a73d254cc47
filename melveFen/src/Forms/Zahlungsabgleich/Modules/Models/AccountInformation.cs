/*
 * Holds the IBAN, BIC, bank code and account number copied from an EBICS account, and decides
 * whether a SWIFT statement belongs to that account. Matches checks the four fields in turn. A
 * field only rules out a match when both sides have a value and the values differ, so a missing
 * value on either side never causes a rejection. Account numbers that differ by leading zeros are
 * also accepted.
 */
namespace melveFen.Forms.Zahlungsabgleich.Modules.Models;

using System;

internal sealed class AccountInformation
{
    private readonly string _iban;
    private readonly string _bic;
    private readonly string _bankCode;
    private readonly string _accountNumber;

    public string IBAN => this._iban;
    public string BIC => this._bic;
    public string BankCode => this._bankCode;

    public string AccountNumber => this._accountNumber;

    public AccountInformation(Galvira.EBICS.EbicsAccountInfo accountInfo)
    {
        this._iban = accountInfo.IBAN;
        this._bic = accountInfo.BIC;
        this._bankCode = accountInfo.BankCode;
        this._accountNumber = accountInfo.AcctNo;
    }

    /// <summary>
    /// Returns false at the first populated pair that conflicts, otherwise true; if every field is
    /// empty on one side or the other, the result is true.
    /// </summary>
    public bool Matches(Galvira.Swift.Swift9xxBase statement)
    {
        // IBAN
        if (!string.IsNullOrEmpty(this.IBAN) &&
            !string.IsNullOrEmpty(statement.AccountIBAN) &&
            !string.Equals(this.IBAN, statement.AccountIBAN, StringComparison.InvariantCultureIgnoreCase))
            return false;

        // BIC
        if (!string.IsNullOrEmpty(this.BIC) &&
            !string.IsNullOrEmpty(statement.AccountBIC) &&
            !string.Equals(this.BIC, statement.AccountBIC, StringComparison.InvariantCultureIgnoreCase))
            return false;

        // BankCode
        if (!string.IsNullOrEmpty(this.BankCode) &&
            !string.IsNullOrEmpty(statement.AccountBankCode) &&
            !string.Equals(this.BankCode, statement.AccountBankCode, StringComparison.InvariantCultureIgnoreCase))
            return false;

        // AccountNumber
        if (!string.IsNullOrEmpty(this.AccountNumber)
            && !string.IsNullOrEmpty(statement.AccountNumber)
            && !string.Equals(this.AccountNumber, statement.AccountNumber, StringComparison.InvariantCultureIgnoreCase))
        {
            // Account numbers that differ still match when the longer one is the shorter one
            // with leading zeros, e.g. "1234567" and "0001234567".
            string a, b;
            // The longer number goes to a and the shorter to b, so b can be tested as a suffix of
            // a. Numbers of equal length take the else branch, where the suffix test can only pass
            // for a case-insensitive match.
            if (this.AccountNumber.Length > statement.AccountNumber.Length)
            {
                a = this.AccountNumber; b = statement.AccountNumber;
            }
            else
            {
                // Example: with a "1001234567" and b "1234567", the suffix passes but the prefix
                // "100" trims to "100", whose length is 3, so it is rejected.
                a = statement.AccountNumber; b = this.AccountNumber;
            }

            // This suffix test is ordinal ignoring case, while the equality checks above use
            // the invariant culture.
            if (!a.EndsWith(b, StringComparison.OrdinalIgnoreCase) || a.Substring(0, a.Length - b.Length).TrimStart('0').Length != 0)
                return false;
        }

        // Reaching here means none of the four field pairs had two differing non-empty values.
        return true;
    }
}
