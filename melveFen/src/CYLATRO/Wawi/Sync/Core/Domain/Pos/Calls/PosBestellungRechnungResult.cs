namespace CYLATRO.Wawi.Sync.Core.Domain.Pos.Calls;

/// <summary>
/// The answer for an order of the till that got an invoice: the order's answer with the invoice's number.
/// </summary>
public class PosBestellungRechnungResult : PosBestellungResult
{
    public PosBestellungRechnungResult(PosBestellungResult result)
    {
        ExternalOrderId = result.ExternalOrderId;
        Status = result.Status;
        Message = result.Message;
    }

    /// <summary>The number of the order's last invoice (cRechnungsNr).</summary>
    public string InvoiceNumber { get; set; }
}
