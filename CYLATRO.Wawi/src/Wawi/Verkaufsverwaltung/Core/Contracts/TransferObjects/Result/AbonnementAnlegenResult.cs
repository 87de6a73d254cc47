using System.Collections.Generic;
using CYLATRO.Data.Contracts.Keys;

namespace CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.TransferObjects.Result
{
    /// <summary>
    /// The orders made from subscriptions. An error with one subscription stops none of the others, so both can be set.
    /// </summary>
    public class AbonnementAnlegenResult
    {
        public IList<VerkaufAuftragKey> AngelegteAuftragKeys { get; } = new List<VerkaufAuftragKey>();

        public bool HasError { get; set; }
    }
}
