using CYLATRO.Data.Contracts.Keys;

namespace prireTec.classes.Models.Retouren.ValueObjects
{
    /// <summary>
    /// Der Schlüssel eines Rückgabegrunds (tRMGrund).
    /// </summary>
    public class RueckgabeGrundId : RueckgabegrundKey
    {
        public RueckgabeGrundId(int nId)
            : base(nId)
        {
        }

        public static RueckgabeGrundId Create(int kRMGrund)
        {
            return new RueckgabeGrundId(kRMGrund);
        }

        /// <summary>Der Schlüssel als Zahl.</summary>
        public int IntValue => GetIdentifier();
    }
}
