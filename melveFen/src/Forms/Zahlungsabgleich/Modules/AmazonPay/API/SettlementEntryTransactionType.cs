/*
 * Settlement entry kinds; Unknown is 0, so default values map to it.
 */
namespace melveFen.Forms.Zahlungsabgleich.Modules.AmazonPay.API
{
    public enum SettlementEntryTransactionType
    {
        Unknown = 0,
        Capture,
        Refund
    }
}
