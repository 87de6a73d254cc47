// Stand-in for the banking SDK's kinds of SEPA message (not served by NuGet).
namespace Galvira.Sepa
{
    public enum SepaMessageType
    {
        Null,
        /// <summary>pain.001</summary>
        CustomerCreditTransferInitiation,
        /// <summary>pain.002</summary>
        CustomerPaymentStatusReport,
        /// <summary>pain.008</summary>
        CustomerDirectDebitInitiation,
        /// <summary>camt.053</summary>
        BankToCustomerStatement,
        /// <summary>camt.054</summary>
        BankToCustomerDebitCreditNotification,
        /// <summary>camt.052</summary>
        BankToCustomerAccountReport,
    }
}
