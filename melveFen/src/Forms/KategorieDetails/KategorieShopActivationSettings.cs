using CYLATRO.Wawi.ArtikelVerwaltung.Core.Contracts.Kategoriedetails.LegacyCode;

namespace melveFen.Forms.KategorieDetails;

/// <summary>
/// Immutable: all three values are set once in the constructor and exposed read-only, so one
/// instance always describes a single category, shop and action.
/// </summary>
public class KategorieShopActivationSettings
{
    /// <summary>
    /// Legt fest wie eine <see cref="IKategorie"/> in einem Shop aktiviert/deaktiviert werden soll.
    /// </summary>
    public KategorieShopActivationSettings(IKategorie kategorie, int shopPk, KategorieShopArtikelAktion aktion)
    {
        Kategorie = kategorie;
        Aktion = aktion;
        ShopPk = shopPk;
    }

    public IKategorie Kategorie { get; }

    public KategorieShopArtikelAktion Aktion { get; }

    public int ShopPk { get; }
}
