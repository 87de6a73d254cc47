/*
 * Bundles the identification, account and financial-institution entries of one party of a SEPA
 * transaction, taken from either the creditor or the debtor side of a SepaTransactionDetails.
 */
using Galvira.Sepa;

namespace melveFen.Forms.Zahlungsabgleich.Modules.Sepa.Common
{
    internal sealed class SepaPartyDetails
    {
        /// <summary>
        /// The constructor is private, so instances come only from the two factories, which always
        /// take all three values from the same side.
        /// </summary>
        private SepaPartyDetails(
            SepaPartyIdentification identification,
            SepaAccount account,
            SepaFinancialInstitutionIdentification institution)
        {
            Identification = identification;
            Account = account;
            Institution = institution;
        }

        public SepaPartyIdentification Identification { get; }
        public SepaAccount Account { get; }
        public SepaFinancialInstitutionIdentification Institution { get; }

        public static SepaPartyDetails FromCreditor(
            SepaTransactionDetails transactionDetails)
            => new(
                transactionDetails.Creditor,
                transactionDetails.CreditorAccount,
                transactionDetails.CreditorAgent);

        public static SepaPartyDetails FromDebtor(
            SepaTransactionDetails transactionDetails)
            => new(
                transactionDetails.Debtor,
                transactionDetails.DebtorAccount,
                transactionDetails.DebtorAgent);
    }
}
