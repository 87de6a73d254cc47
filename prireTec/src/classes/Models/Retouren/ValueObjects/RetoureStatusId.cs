using CYLATRO.Data.Contracts.Keys;

namespace prireTec.classes.Models.Retouren.ValueObjects
{
    /// <summary>
    /// Der Schlüssel eines Retourenstatus (tRMStatus).
    /// </summary>
    public class RetoureStatusId : RetoureStatusKey
    {
        public RetoureStatusId(int nId)
            : base(nId)
        {
        }

        /// <summary>Der Schlüssel als Zahl.</summary>
        public int IntValue => GetIdentifier();
    }
}
