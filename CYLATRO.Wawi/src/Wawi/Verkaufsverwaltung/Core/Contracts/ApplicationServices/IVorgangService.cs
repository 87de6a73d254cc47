using System.Collections.Generic;
using CYLATRO.Data.Contracts.TransferObjects.Verkauf;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.Domain.Auftrag;

namespace CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.ApplicationServices
{
    /// <summary>
    /// What a sales process (Vorgang) is worked out by beside its changes (in no file, written from the SCX address update that
    /// calls it; <c>VerkaufAuftragService</c> implements it).
    /// </summary>
    public interface IVorgangService
    {
        /// <summary>
        /// Determines the taxes of these positions of the order again as <paramref name="steuernNeuBerechnen"/> asks; false where
        /// the taxes of a position could not be determined (that position keeps its taxes).
        /// </summary>
        bool ErmittleSteuern(IAuftragModel auftrag, IEnumerable<IAuftragPositionModel> positionen, SteuernNeuBerechnenType steuernNeuBerechnen);
    }
}
