using CYLATRO.Wawi.ArtikelVerwaltung.Core.Contracts.Kategoriedetails.LegacyCode;
using prireTec;
using static CYLATRO.Entities.StoredProcedures;

namespace melveFen.Forms.KategorieDetails;

internal static class KategorieTools
{
    /// <summary>
    /// Wendet die übergebenen Werte in <paramref name="visibility"/> und <paramref name="rabatte"/> auf untergeordnete Kategorien rekursiv an.
    /// </summary>
    /// <param name="kategorie">Die Basis-Kategorie, unter dessen Kategorien angewendet wird.</param>
    /// <param name="visibility">Gibt an, ob in untergeordneten Kategorien die Sichtbarkeit angewendet werden soll.</param>
    /// <param name="rabatte">Gibt an, ob Rabatte in untergeordneten Kategorien angewendet werden sollen.</param>
    internal static void ApplyVisibilityRebateToSubCategories(IKategorie kategorie, bool visibility, bool rabatte)
    {
        // The procedure takes byte flags rather than bools, so true maps to 1 and false to 0.
        static byte BoolToByte(bool booleanValue) => booleanValue ? (byte)1 : (byte)0;

        // Only the key of the base category is passed; the procedure itself walks the
        // subcategories. The trailing null fills the procedure's last parameter.
        spApplyVisibilityRebateToSubCategories(kategorie.Pk, BoolToByte(visibility), BoolToByte(rabatte), null);
    }
}
