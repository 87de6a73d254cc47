/*
 * Maps each VCS self-invoice log entry to a database row for the base class to store.
 */
using prireTec;
using prireTec.classes.solsaTec.Amazon;
using melveFen.Classes.Amazon.VCSSelfInvoice.Logging.Entries;

namespace melveFen.Classes.Amazon.VCSSelfInvoice.Logging.Targets;

internal class VCSSelfInvoiceSqlLogTarget : VCSSelfInvoiceSqlLogTargetBase<VCSSelfInvoiceLogEntry>
{
    public VCSSelfInvoiceSqlLogTarget()
        : base(3)
    {

    }

    /// <inheritdoc />
    protected override cylatroObject CreateDbModel(VCSSelfInvoiceLogEntry logEntry)
    {
        // The user ID falls back to 0 when the entry has no logging info. The session key comes
        // from the base class's Sitzung, and the severity is stored as its integer value.
        var model = new cylatroVcsselfinvoicelogeintrag
        {
            kUser = logEntry.LoggingInfo?.UserID ?? 0,
            dZeitpunkt = logEntry.Timestamp,
            kAmazonabgleichLogsitzung = Sitzung.kAmazonabgleichLogsitzung,
            cMeldung = logEntry.ToString(),
            nSchweregrad = (int)logEntry.Severity
        };

        return model;
    }
}
