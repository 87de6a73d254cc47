/*
 * Keeps the latest status message and completion percentage from incoming entries, so that they
 * can be read through IProgress. The message starts with a resource text, and the percentage
 * starts at 0.
 */
using melveFen.Classes.Amazon.Resources;
using melveFen.Classes.Amazon.VCSSelfInvoice.Logging.Entries;
using CYLATRO.Framework.Core.Tools.Logging;
using CYLATRO.Shared;

namespace melveFen.Classes.Amazon.VCSSelfInvoice.Logging.Targets;

internal sealed class VCSSelfInvoiceProgressLogTarget : IProgress, ILogTarget<VCSSelfInvoiceLogEntry>
{
    public VCSSelfInvoiceProgressLogTarget()
    {
        StatusMessage = AmazonCoreResources.VCSSelfInvoiceProgressLogTarget_VCSSelfInvoiceProgressLogTarget_Initialisierung;
    }

    /// <inheritdoc/>
    public int PercentComplete { get; private set; }

    /// <inheritdoc/>
    public string StatusMessage { get; private set; }

    /// <inheritdoc />
    public void AddEntry(VCSSelfInvoiceLogEntry entry)
    {
        if (entry is not null)
        {
            // An entry with an empty message or no percentage leaves the previous value in place.
            // For example, an entry with an empty message and 50 sets only PercentComplete to 50.
            if (!string.IsNullOrEmpty(entry.Message))
            {
                StatusMessage = entry.Message;
            }
            if (entry.PercentComplete.HasValue)
            {
                PercentComplete = entry.PercentComplete.Value;
            }
        }
    }

    /// <inheritdoc />
    public void Dispose()
    {
    }
}
