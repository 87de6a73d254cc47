/*
 * Stores a combination key and the value list as passed in; the list is kept by reference, so
 * later changes by the caller show through Werte.
 */
using System.Collections.Generic;

namespace prireTec.classes.Models.Artikeldetails.Variationen
{
    /// <summary>
    /// Eine Kombination von Variationswerten.
    /// </summary>
    public class VariationsKombinationDefinition : IVariationsKombinationDefinition
    {
        public VariationsKombinationDefinition(int pk, IList<IArtikelVariationWert> werte)
        {
            Pk = pk;
            Werte = werte;
        }

        public int Pk { get; }

        public IList<IArtikelVariationWert> Werte { get; }
    }
}
