// Stand-in for the banking SDK's transaction details of a statement entry (not served by NuGet).
using System;
using System.Collections.Generic;

namespace Galvira.Sepa
{
    public sealed class SepaTransactionDetails
    {
        /// <summary>The transaction's own date and time, default when the details give none.</summary>
        public DateTime TransactionDateTime { get; set; }

        /// <summary>The transaction's own amount; null when the details give none.</summary>
        public SepaAmountWithCurrency Amount { get; set; }

        public string EndToEndId { get; set; }

        public string MandateIdentification { get; set; }

        /// <summary>The bank transaction code (domain, family and sub family joined by "+", or the proprietary code).</summary>
        public string BankTransactionCode { get; set; }

        /// <summary>The lines of the unstructured remittance information, joined.</summary>
        public string RemittanceInformation { get; set; }

        /// <summary>The creditor reference of the structured remittance information.</summary>
        public string CreditorReferenceInformation { get; set; }

        public SepaRemittanceInformation RemittanceInformationObject { get; set; }

        /// <summary>The proprietary references by their type.</summary>
        public Dictionary<string, string> ReferencesProprietary { get; } = new Dictionary<string, string>();

        public string AdditionalTransactionInformation { get; set; }

        public SepaPartyIdentification Creditor { get; } = new SepaPartyIdentification();

        public SepaAccount CreditorAccount { get; } = new SepaAccount();

        public SepaFinancialInstitutionIdentification CreditorAgent { get; } = new SepaFinancialInstitutionIdentification();

        public SepaPartyIdentification Debtor { get; } = new SepaPartyIdentification();

        public SepaAccount DebtorAccount { get; } = new SepaAccount();

        public SepaFinancialInstitutionIdentification DebtorAgent { get; } = new SepaFinancialInstitutionIdentification();
    }
}
