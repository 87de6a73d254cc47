using CYLATRO.Data.Contracts.Keys;

namespace prireTec.classes.Models.Retouren.ValueObjects
{
    /// <summary>
    /// Der Schlüssel des Kunden einer Retoure.
    /// </summary>
    public class KundenId : KundeKey
    {
        public KundenId(int nId)
            : base(nId)
        {
        }

        /// <summary>Der Schlüssel als Zahl.</summary>
        public int IntValue => GetIdentifier();
    }
}
