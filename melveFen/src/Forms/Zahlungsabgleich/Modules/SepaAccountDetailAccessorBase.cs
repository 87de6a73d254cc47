/*
 * Turns the party, account and institution of one transaction side into display strings, each with
 * a fallback when the primary SEPA value is missing. Subclasses only choose the side by overriding
 * the three protected hooks. Every property getter calls its hook afresh, so nothing is cached.
 */
using Galvira.Sepa;

namespace melveFen.Forms.Zahlungsabgleich.Modules
{
   internal abstract class SepaAccountDetailAccessorBase : ISepaAccountDetailAccessor
   {
      #region Constructors

      public SepaAccountDetailAccessorBase(SepaTransactionDetails transactionDetails)
      {
         TransactionDetail = transactionDetails;
      }

      #endregion

      #region Properties

      public string Name
      {
         get
         {
            var details = GetPartyIdentification();
            // Only null falls through this ?? chain: an empty Name is returned as it is, and
            // OtherIdentification is read only when Name is null.
            return details.Name ?? details.OtherIdentification.Identification ?? string.Empty;
         }
      }

      public string IBAN
      {
         get
         {
            var account = GetAccount();
            var iban = account.IBAN.IBAN ?? string.Empty;
            // A blank IBAN with both other-scheme parts set yields "code: id"; if either part is
            // null, the blank or empty IBAN is returned unchanged.
            if (string.IsNullOrWhiteSpace(iban) && account.OtherSchemeNameCode != null && account.OtherId != null)
            {
               iban = $"{account.OtherSchemeNameCode}: {account.OtherId}";
            }

            return iban;
         }
      }

      public string BIC
      {
         get
         {
            var institution = GetFinancialInstitution();
            // A null BIC falls back to the institution's OtherId, and if that is also null, to an
            // empty string.
            return institution.BIC.BIC ?? institution.OtherId ?? string.Empty;
         }
      }

      #endregion

      #region Methods

      private static string Get(string first, string second = null, string third = null, string fourth = null)
      {
         if (!string.IsNullOrEmpty(first))
         {
            return first;
         }

         if (!string.IsNullOrEmpty(second))
         {
            return second;
         }

         if (!string.IsNullOrEmpty(third))
         {
            return third;
         }

         return fourth;
      }

      protected abstract SepaPartyIdentification GetPartyIdentification();
      protected abstract SepaAccount GetAccount();
      protected abstract SepaFinancialInstitutionIdentification GetFinancialInstitution();

      #endregion

      #region Fields

      protected SepaTransactionDetails TransactionDetail { get; }

      #endregion
   }
}
