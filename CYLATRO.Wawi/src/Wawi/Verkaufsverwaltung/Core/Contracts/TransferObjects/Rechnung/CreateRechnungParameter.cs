using System.Collections.Generic;
using System.Linq;
using CYLATRO.Data.Contracts.Keys;

namespace CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.TransferObjects.Rechnung
{
    /// <summary>
    /// The orders of which one invoice is made (one order, or several for a collective invoice).
    /// </summary>
    public class CreateRechnungParameter
    {
        public CreateRechnungParameter(VerkaufAuftragKey auftragKey, bool nurGelieferteMenge)
            : this(new[] { auftragKey }, nurGelieferteMenge)
        {
        }

        public CreateRechnungParameter(IEnumerable<VerkaufAuftragKey> auftragKeys, bool nurGelieferteMenge)
        {
            AuftragKeys = auftragKeys.ToList();
            NurGelieferteMenge = nurGelieferteMenge;
        }

        public IReadOnlyList<VerkaufAuftragKey> AuftragKeys { get; }

        /// <summary>Only the quantities already delivered are billed.</summary>
        public bool NurGelieferteMenge { get; }
    }
}
