namespace CYLATRO.Wawi.Sync.Core.Domain.Pos.Calls;

/// <summary>
/// The answer of the POS facade's calls for one order of the till (create, pay, deliver, cancel).
/// </summary>
public class PosBestellungResult : IPosResultCommand
{
    public string ExternalOrderId { get; set; }

    public string Status { get; set; }

    public string Message { get; set; }
}
