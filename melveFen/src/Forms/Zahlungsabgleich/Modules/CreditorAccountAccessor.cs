/*
 * Picks which side of a SEPA transaction the shared base class reads: the creditor accessor
 * returns the creditor party, account and agent, and the debtor accessor returns the matching
 * debtor fields. The base class's Name, IBAN and BIC getters call these overrides on every read,
 * so both sides get the same fallback formatting.
 */
using Galvira.Sepa;

namespace melveFen.Forms.Zahlungsabgleich.Modules
{
   class CreditorAccountAccessor : SepaAccountDetailAccessorBase
   {
      public CreditorAccountAccessor(SepaTransactionDetails transactionDetails) : base(transactionDetails)
      {
      }

      protected override SepaPartyIdentification GetPartyIdentification()
      {
         return TransactionDetail.Creditor;
      }

      protected override SepaAccount GetAccount()
      {
         return TransactionDetail.CreditorAccount;
      }

      protected override SepaFinancialInstitutionIdentification GetFinancialInstitution()
      {
         return TransactionDetail.CreditorAgent;
      }
   }

   /// <summary>
   /// Mirrors the creditor accessor, so the two must stay in step when a field is added.
   /// </summary>
   class DebtorAccountAccessor : SepaAccountDetailAccessorBase
   {
      public DebtorAccountAccessor(SepaTransactionDetails transactionDetails) : base(transactionDetails)
      {
      }

      protected override SepaPartyIdentification GetPartyIdentification()
      {
         return TransactionDetail.Debtor;
      }

      protected override SepaAccount GetAccount()
      {
         return TransactionDetail.DebtorAccount;
      }

      protected override SepaFinancialInstitutionIdentification GetFinancialInstitution()
      {
         return TransactionDetail.DebtorAgent;
      }
   }
}
