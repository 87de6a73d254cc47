using System.Collections.Generic;
using CYLATRO.Data.Contracts.Keys;

namespace CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.Domain.Rechnung
{
    /// <summary>
    /// An invoice made from orders and not saved yet.
    /// </summary>
    public interface IRechnungModel
    {
        /// <summary>The orders that the invoice bills.</summary>
        IReadOnlyList<VerkaufAuftragKey> AuftragKeys { get; }
    }
}
