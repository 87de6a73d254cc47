/*
 * Marks a PayPal transaction as a Mollie one when its custom field is present and starts with
 * "tr_"; a null custom field gives false.
 */
using melveFen.Forms.Zahlungsabgleich.Modules.PayPal.Client;

namespace melveFen.Forms.Zahlungsabgleich.Modules.PayPal
{
    internal static class TransactionDetailExtensions
    {
        public static bool IsMollieTransaction(this TransactionDetail paypalTransaction)
        {
            return paypalTransaction.TransactionInfo.CustomField != null &&
                paypalTransaction.TransactionInfo.CustomField.StartsWith("tr_");
        }
    }
}
