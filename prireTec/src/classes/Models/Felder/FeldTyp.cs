/*
 * Wraps a cylatroFeldtyp record as an IFeldTyp, copying its key and name once in the constructor
 * and also offering the key as the FeldTyp enumeration.
 */
using prireTec.classes.solsaTec;

namespace prireTec.classes.Models.Felder
{
    /// <summary>
    /// Ein Feldtyp aus tFeldTyp.
    /// </summary>
    public class FeldTyp : IFeldTyp
    {
        public FeldTyp(cylatroFeldtyp oFeldtyp)
        {
            FeldTypKey = oFeldtyp.kFeldTyp;
            Name = oFeldtyp.cName;
        }

        public int FeldTypKey { get; }

        public string Name { get; }

        /// <summary>
        /// Casts the stored key directly, so the enum value is numerically kFeldTyp.
        /// </summary>
        public CYLATRO.Data.Contracts.TransferObjects.Attribute.FeldTyp FeldTypAsEnum => (CYLATRO.Data.Contracts.TransferObjects.Attribute.FeldTyp)FeldTypKey;

        public override string ToString() => Name;
    }
}
