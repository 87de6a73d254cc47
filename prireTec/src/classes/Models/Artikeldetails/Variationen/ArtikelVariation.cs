/*
 * Holds one variation's key and name as read; the value list starts empty for the caller to fill,
 * and both standard-name members are derived from Name.
 */
using System.Collections.Generic;

namespace prireTec.classes.Models.Artikeldetails.Variationen
{
    /// <summary>
    /// Eine Variation eines Artikels, wie <see cref="IArtikelVariationenRepository"/> sie liest.
    /// </summary>
    public class ArtikelVariation : IArtikelVariation
    {
        public ArtikelVariation(int pk, string name)
        {
            Pk = pk;
            Name = name;
        }

        public int Pk { get; }

        public string Name { get; }

        public IList<IArtikelVariationWert> Werte { get; } = new List<IArtikelVariationWert>();

        /// <summary>
        /// A new designation object is built on every read, so two reads never return the same
        /// instance.
        /// </summary>
        public ArtikelVariationWertBezeichnung StandardBezeichnung => new ArtikelVariationWertBezeichnung(Name);

        public string StandardBezeichnungAsString => Name;
    }
}
