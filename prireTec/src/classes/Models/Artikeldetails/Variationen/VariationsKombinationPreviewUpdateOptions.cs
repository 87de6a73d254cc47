using System;

namespace prireTec.classes.Models.Artikeldetails.Variationen
{
    /// <summary>
    /// Was beim Speichern einer Variationskombination geschrieben wird.
    /// </summary>
    [Flags]
    public enum VariationsKombinationPreviewUpdateOptions
    {
        None = 0,

        /// <summary>Die Kombination selbst (tEigenschaftKombiWert und der Kindartikel).</summary>
        UpdateVkKombi = 1,
    }
}
