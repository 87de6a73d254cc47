namespace CYLATRO.Wawi.Sync.Core.Domain.Scx;

/// <summary>
/// Which document of an SCX order an invoice event is about (SCX.tOrderInvoiceEvent.nType; in no file, written from the
/// invoice documents' service: the numbers are chosen).
/// </summary>
public enum ScxInvoiceType
{
    /// <summary>The order's invoice.</summary>
    UseRechnung = 0,

    /// <summary>A credit note of the order.</summary>
    UseGutschrift = 1
}
