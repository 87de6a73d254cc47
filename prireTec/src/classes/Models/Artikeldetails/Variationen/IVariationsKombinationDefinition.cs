using System.Collections.Generic;

namespace prireTec.classes.Models.Artikeldetails.Variationen
{
    /// <summary>
    /// Eine Kombination von Variationswerten (tEigenschaftKombiWert), je Variation ein Wert.
    /// </summary>
    public interface IVariationsKombinationDefinition
    {
        /// <summary>Schlüssel der Kombination (tEigenschaftKombiWert.kEigenschaftKombi); 0, solange sie nicht gespeichert ist.</summary>
        int Pk { get; }

        IList<IArtikelVariationWert> Werte { get; }
    }
}
