using CYLATRO.Data.Contracts.Keys;

namespace CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.TransferObjects.Rechnung
{
    /// <summary>
    /// Why no invoice was made of an order.
    /// </summary>
    public interface IRechnungCreateError
    {
        VerkaufAuftragKey AuftragKey { get; }

        string Message { get; }
    }
}
