using prireTec.classes.Models.Artikeldetails.Variationen;

namespace melveFen.Models.MVCModels.VariationsKombinationen
{
    /// <summary>
    /// A variation of the parent as an entry of a combo box.
    /// </summary>
    public class ArtikelVariationComboBoxModel
    {
        public ArtikelVariationComboBoxModel(IArtikelVariation variation)
        {
            Variation = variation;
        }

        public IArtikelVariation Variation { get; }

        public override string ToString()
        {
            return Variation.Name;
        }
    }
}
