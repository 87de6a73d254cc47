using System.Collections.Generic;

namespace prireTec.classes.Models.Artikeldetails.Variationen
{
    /// <summary>
    /// Eine Variation eines Artikels (tEigenschaft) mit ihren Werten.
    /// </summary>
    public interface IArtikelVariation
    {
        /// <summary>Schlüssel der Variation (tEigenschaft.kEigenschaft).</summary>
        int Pk { get; }

        /// <summary>Name der Variation in der Standardsprache (tEigenschaftSprache.cName).</summary>
        string Name { get; }

        /// <summary>Die Werte der Variation in ihrer Reihenfolge (teigenschaftwert.nSort).</summary>
        IList<IArtikelVariationWert> Werte { get; }

        /// <summary>Der Name der Variation in der Standardsprache.</summary>
        ArtikelVariationWertBezeichnung StandardBezeichnung { get; }

        /// <summary>Der Name der Variation in der Standardsprache als Text.</summary>
        string StandardBezeichnungAsString { get; }
    }
}
