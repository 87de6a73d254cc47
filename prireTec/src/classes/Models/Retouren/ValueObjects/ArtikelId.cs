using CYLATRO.Data.Contracts.Keys;

namespace prireTec.classes.Models.Retouren.ValueObjects
{
    /// <summary>
    /// Der Schlüssel des Artikels einer Retourenposition.
    /// </summary>
    public class ArtikelId : ArtikelKey
    {
        public ArtikelId(int nId)
            : base(nId)
        {
        }

        /// <summary>Eine Position ohne Artikel.</summary>
        public new static ArtikelId Empty => new ArtikelId(0);

        /// <summary>Der Schlüssel als Zahl.</summary>
        public int IntValue => GetIdentifier();
    }
}
