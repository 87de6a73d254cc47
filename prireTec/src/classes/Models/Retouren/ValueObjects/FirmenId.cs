using CYLATRO.Data.Contracts.Keys;

namespace prireTec.classes.Models.Retouren.ValueObjects
{
    /// <summary>
    /// Der Schlüssel der Firma einer Retoure.
    /// </summary>
    public class FirmenId : FirmaKey
    {
        public FirmenId(int nId)
            : base(nId)
        {
        }

        /// <summary>Der Schlüssel als Zahl.</summary>
        public int IntValue => GetIdentifier();
    }
}
