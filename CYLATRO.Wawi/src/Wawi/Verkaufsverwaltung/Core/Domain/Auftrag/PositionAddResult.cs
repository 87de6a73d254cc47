using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.Domain.Auftrag;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.Domain.Steuern;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.TransferObjects.Result;

namespace CYLATRO.Wawi.Verkaufsverwaltung.Core.Domain.Auftrag
{
    /// <summary>A position added to an order with the taxes determined for it (in no file; written from the callers of <see cref="IPositionAddResult"/>).</summary>
    public class PositionAddResult : IPositionAddResult
    {
        public PositionAddResult(IAuftragPositionModel position, ISteuerermittlungResult steuerdaten)
        {
            AuftragPositionModel = position;
            PositionSteuerdatenResult = steuerdaten;
        }

        public PositionAddResultTyp ResultTyp => PositionSteuerdatenResult?.HasError == true ? PositionAddResultTyp.Error : PositionAddResultTyp.Ok;

        public ISteuerermittlungResult PositionSteuerdatenResult { get; }

        public IAuftragPositionModel AuftragPositionModel { get; }
    }
}
