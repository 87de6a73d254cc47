using CYLATRO.Data.Contracts.Keys;

namespace prireTec.classes.Models.Retouren.ValueObjects
{
    /// <summary>
    /// Der Schlüssel einer Retoure (tRMRetoure), wie ihn die Befehle der Retouren führen.
    /// </summary>
    public class RetoureId : RetoureKey
    {
        public RetoureId(int nId)
            : base(nId)
        {
        }

        /// <summary>Eine Retoure, die noch nicht gespeichert ist.</summary>
        public static RetoureId New => new RetoureId(0);

        /// <summary>Der Schlüssel als Zahl.</summary>
        public int IntValue => GetIdentifier();
    }
}
