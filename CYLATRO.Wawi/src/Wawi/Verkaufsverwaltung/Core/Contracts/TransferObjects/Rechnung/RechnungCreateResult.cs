using System.Collections.Generic;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.Domain.Rechnung;

namespace CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.TransferObjects.Rechnung
{
    /// <summary>
    /// The invoice made from orders (not saved yet), or why none was made.
    /// </summary>
    public class RechnungCreateResult
    {
        public IRechnungModel RechnungModel { get; set; }

        public IList<IRechnungCreateError> Errors { get; } = new List<IRechnungCreateError>();

        public bool HasError => Errors.Count > 0;
    }
}
