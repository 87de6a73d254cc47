using prireTec.classes.Models.Artikeldetails.Variationen;

namespace melveFen.Models.MVCModels.VariationsKombinationen
{
    /// <summary>
    /// A value of one of the parent's variations in the choice from which combinations are created.
    /// </summary>
    public class VariationsKombinationAuswahlColumnDefinition
    {
        public VariationsKombinationAuswahlColumnDefinition(IArtikelVariationWert wert)
        {
            Wert = wert;
        }

        public IArtikelVariationWert Wert { get; }

        public string Variation => Wert.Parent.Name;

        public string Bezeichnung => Wert.Bezeichnungen.Count > 0 ? Wert.Bezeichnungen[0].Bezeichnung : string.Empty;
    }
}
