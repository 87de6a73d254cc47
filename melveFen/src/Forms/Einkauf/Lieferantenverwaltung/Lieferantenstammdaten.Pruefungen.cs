/*
 * Predicates and a key selector that the supplier form uses when it fills its combo boxes and
 * lists. They compare a company or warehouse key with the supplier's stored defaults, and test a
 * country's cIso against the supplier's allowed delivery countries. They also classify a supplier
 * article by its nDropShipping flag and return a discount tier's threshold. Each one only reads
 * nativeLief or its argument.
 */
namespace melveFen.Forms.Einkauf.Lieferantenverwaltung
{
    using System.Linq;
    using System.Runtime.CompilerServices;

    using global::prireTec;
    using global::prireTec.classes.solsaTec;

    public partial class Lieferantenstammdaten : talteNor.cylatroForm.cylatroForm
    {
        /// <summary>
        /// LieferantAnzeigen uses this as the selection test for the company combo box, so the
        /// first company whose kFirma equals nStandardFirma becomes selected.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool IstStandardFirma(cylatroFirma oFirma)
        {
            return ((cylatroFirmaBase) oFirma).kFirma == ((cylatroLieferantBase) nativeLief).nStandardFirma;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool IstStandardLager(cylatroWarenlager oWarenlager)
        {
            return ((cylatroWarenlagerBase) oWarenlager).kWarenLager == ((cylatroLieferantBase) nativeLief)
                .nStandardLager;
        }

        /// <summary>
        /// With an empty allowed list, Any returns false, so no country is checked.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool IstLieferlandErlaubt(cylatroLieferanterlaubtelieferlaenderList lLieferanterlaubtelieferlaenderList,
            cylatroObject oObject)
        {
            return Enumerable.Any<cylatroLieferanterlaubtelieferlaender>(lLieferanterlaubtelieferlaenderList,
                o => ((cylatroLieferanterlaubtelieferlaenderBase) o).cIso
                     == oObject.GetStringOrDefault("cIso", null));
        }

        /// <summary>
        /// Only the exact value 1 counts as dropshipping, so this and the next predicate are exact
        /// complements; 0 or any other value means not dropshipping.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool IstKeinDropShippingArtikel(cylatroLiefartikel oLieferantenArtikel)
        {
            return ((cylatroLiefartikelBase) oLieferantenArtikel).nDropShipping != 1;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool IstDropShippingArtikel(cylatroLiefartikel oLieferantenArtikel)
        {
            return ((cylatroLiefartikelBase) oLieferantenArtikel).nDropShipping == 1;
        }

        /// <summary>
        /// fAb is the threshold that the tier list is sorted by.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static double GetRabattStaffelAb(cylatroLieferantrabattstaffel oRabattStaffel)
        {
            return ((cylatroLieferantrabattstaffelBase) oRabattStaffel).fAb;
        }
    }
}
