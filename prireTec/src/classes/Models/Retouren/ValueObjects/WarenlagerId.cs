using CYLATRO.Data.Contracts.Keys;

namespace prireTec.classes.Models.Retouren.ValueObjects
{
    /// <summary>
    /// Der Schlüssel des Warenlagers, in das eine Retoure zurückgeht.
    /// </summary>
    public class WarenlagerId : WarenlagerKey
    {
        public WarenlagerId(int nId)
            : base(nId)
        {
        }

        public int Value => kWarenlager;

        /// <summary>Der Schlüssel als Zahl.</summary>
        public int IntValue => GetIdentifier();
    }
}
