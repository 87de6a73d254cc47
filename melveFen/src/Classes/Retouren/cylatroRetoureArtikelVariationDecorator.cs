using prireTec.classes.solsaTec;

namespace melveFen.Classes.Retouren
{
    /// <summary>
    /// Adds nothing to jallaZa and serves only as a distinct type for returned variations.
    /// </summary>
    public class cylatroRetoureArtikelVariationDecorator : jallaZa
    {
        public cylatroRetoureArtikelVariationDecorator()
        {

        }
    }
}
