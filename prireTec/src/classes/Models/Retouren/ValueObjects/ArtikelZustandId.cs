using CYLATRO.Data.Contracts.Keys;

namespace prireTec.classes.Models.Retouren.ValueObjects
{
    /// <summary>
    /// Der Schlüssel eines Artikelzustands (tZustand), wie ihn die Retouren führen.
    /// </summary>
    public class ArtikelZustandId : ZustandKey
    {
        private ArtikelZustandId(int kZustand)
            : base(kZustand)
        {
        }

        public static ArtikelZustandId Create(int kZustand)
        {
            return new ArtikelZustandId(kZustand);
        }

        /// <summary>Der Schlüssel als Zahl.</summary>
        public int IntValue => kZustand;
    }
}
