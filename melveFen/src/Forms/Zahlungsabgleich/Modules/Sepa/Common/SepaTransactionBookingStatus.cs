/*
 * Selects booked, non-booked or all SEPA transactions.
 */
namespace melveFen.Forms.Zahlungsabgleich.Modules.Sepa.Common
{
    public enum SepaTransactionBookingStatus
    {
        OnlyBookedTransactions,
        OnlyNonBookedTransactions,
        AllTransactions
    }
}
