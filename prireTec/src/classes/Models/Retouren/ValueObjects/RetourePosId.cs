using CYLATRO.Data.Contracts.Keys;

namespace prireTec.classes.Models.Retouren.ValueObjects
{
    /// <summary>
    /// Der Schlüssel einer Retourenposition (tRMRetourePos).
    /// </summary>
    public class RetourePosId : RetourePosKey
    {
        public RetourePosId(int nId)
            : base(nId)
        {
        }

        /// <summary>Eine Position, die noch nicht gespeichert ist.</summary>
        public static RetourePosId New()
        {
            return new RetourePosId(0);
        }

        /// <summary>Der Schlüssel als Zahl.</summary>
        public int IntValue => GetIdentifier();
    }
}
