using System.Collections.Generic;
using CYLATRO.Data.Contracts.Keys;

namespace CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.TransferObjects.Rechnung
{
    /// <summary>
    /// The key of the invoice saved, or why it was not saved.
    /// </summary>
    public class RechnungSaveResult
    {
        public RechnungKey RechnungKey { get; set; }

        public IList<IRechnungCreateError> Errors { get; } = new List<IRechnungCreateError>();

        public bool HasError => Errors.Count > 0;
    }
}
