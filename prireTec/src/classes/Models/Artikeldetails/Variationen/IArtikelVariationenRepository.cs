using System;
using System.Collections.Generic;

namespace prireTec.classes.Models.Artikeldetails.Variationen
{
    /// <summary>
    /// Die Variationen eines Artikels, die Kindartikel seiner Variationskombinationen und ihre Werte.
    /// </summary>
    public interface IArtikelVariationenRepository
    {
        /// <summary>Die Variationen des Artikels mit ihren Werten, in ihrer Reihenfolge.</summary>
        IList<IArtikelVariation> GetVariationen(int kArtikel);

        /// <summary>Die Kindartikel des Vaterartikels als Vorschauen, noch ohne Werte; meldet den Fortschritt in Prozent.</summary>
        IEnumerable<IVariationsKombinationPreview> GetVariationsKombinationPreviews(int kArtikel, Action<double> progress);

        /// <summary>Die Kombination eines Kindartikels mit ihren Werten.</summary>
        IVariationsKombinationDefinition GetArtikelVariationsKombination(IArtikel artikel, int eigenschaftKombiPk);

        /// <summary>Eine neue, noch nicht gespeicherte Kombination der Werte.</summary>
        IVariationsKombinationDefinition CreateVariationsKombinationDefinition(IList<IArtikelVariationWert> werte);

        /// <summary>Löscht die Kindartikel; wahr, wenn alle gelöscht wurden.</summary>
        bool DeleteItems(List<int> artikelKeys, Action<double, string> progressAction);
    }
}
