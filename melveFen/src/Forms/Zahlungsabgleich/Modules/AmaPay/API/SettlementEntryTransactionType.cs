/*
 * Classifies settlement entries as capture or refund; Unknown is first, so default values read as
 * Unknown.
 */
namespace melveFen.Forms.Zahlungsabgleich.Modules.AmaPay.API
{
    public enum SettlementEntryTransactionType
    {
        Unknown,
        Capture,
        Refund
    }
}
