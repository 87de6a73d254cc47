using CYLATRO.Data.Contracts.Keys;

namespace prireTec.classes.Models.Retouren.ValueObjects
{
    /// <summary>
    /// Die Lieferscheinposition, deren Artikel zurückkommt.
    /// </summary>
    public class LieferscheinPositionId : LieferscheinPosKey
    {
        public LieferscheinPositionId(int nId)
            : base(nId)
        {
        }

        /// <summary>Eine Position ohne Lieferschein.</summary>
        public static LieferscheinPositionId Empty => new LieferscheinPositionId(0);

        /// <summary>Der Schlüssel als Zahl.</summary>
        public int IntValue => GetIdentifier();
    }
}
