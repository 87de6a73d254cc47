using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.Domain.Auftrag;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.Domain.Steuern;

namespace CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.TransferObjects.Result
{
    /// <summary>
    /// A position added to an order (in no file; written from its callers): the position, and whether its taxes could be
    /// determined.
    /// </summary>
    public interface IPositionAddResult
    {
        /// <summary>An error where the position's taxes could not be determined; the position is added all the same.</summary>
        PositionAddResultTyp ResultTyp { get; }

        /// <summary>The taxes determined for the position; none where none were asked for.</summary>
        ISteuerermittlungResult PositionSteuerdatenResult { get; }

        IAuftragPositionModel AuftragPositionModel { get; }
    }
}
