using System.Collections.Generic;
using CYLATRO.Data.Contracts.Keys;

namespace CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.TransferObjects.Zusammenfassen
{
    /// <summary>
    /// Which orders are merged: the order that takes the others in, and the others.
    /// </summary>
    public class ZusammenfassenSettings
    {
        public ZusammenfassenSettings(VerkaufAuftragKey zielAuftrag, IReadOnlyList<VerkaufAuftragKey> weitereAuftraege)
        {
            ZielAuftrag = zielAuftrag;
            WeitereAuftraege = weitereAuftraege;
        }

        public VerkaufAuftragKey ZielAuftrag { get; }

        public IReadOnlyList<VerkaufAuftragKey> WeitereAuftraege { get; }
    }
}
