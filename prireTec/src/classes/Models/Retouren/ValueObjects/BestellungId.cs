using CYLATRO.Data.Contracts.Keys;

namespace prireTec.classes.Models.Retouren.ValueObjects
{
    /// <summary>
    /// Der Schlüssel des Auftrags, aus dem eine Retoure kommt.
    /// </summary>
    public class BestellungId : VerkaufAuftragKey
    {
        public BestellungId(int nId)
            : base(nId)
        {
        }

        /// <summary>Der Schlüssel als Zahl.</summary>
        public int IntValue => GetIdentifier();
    }
}
