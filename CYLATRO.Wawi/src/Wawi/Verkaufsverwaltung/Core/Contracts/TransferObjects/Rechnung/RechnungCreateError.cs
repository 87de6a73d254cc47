using CYLATRO.Data.Contracts.Keys;

namespace CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.TransferObjects.Rechnung
{
    /// <summary>
    /// Why no invoice was made of the order.
    /// </summary>
    public class RechnungCreateError : IRechnungCreateError
    {
        public RechnungCreateError(VerkaufAuftragKey auftragKey, string message)
        {
            AuftragKey = auftragKey;
            Message = message;
        }

        public VerkaufAuftragKey AuftragKey { get; }

        public string Message { get; }
    }
}
