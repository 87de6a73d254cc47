using prireTec.BusinessLayer.Beschaffungsverwaltung.Einkaufsliste;
using prireTec.classes.solsaTec;
using prireTec.DbaLayer.Beschaffungsverwaltung.Entity;
using prireTec.DbaLayer.Beschaffungsverwaltung.Repository.Business;

namespace melveFen.Forms.Beschaffungsverwaltung.Einkaufsliste.Models;

/// <summary>
/// Represents a business-level wrapper for an article in the shopping list, providing access to supplier and
/// type-related information specific to shopping list operations.
/// </summary>
/// <remarks>This class extends the functionality of the underlying article representation by exposing
/// shopping list-specific properties, such as the supplier type.
///</remarks>
public class LieferArtikelEinkausliste : LieferartikelBusiness
{
    public LieferArtikelEinkausliste(EinkaufslisteEntity einkaufslisteEntity) : base(einkaufslisteEntity)
    {
    }

    /// <summary>
    /// Takes the entity from the given article and wraps it, so both constructors end up with the
    /// same kind of base state.
    /// </summary>
    public LieferArtikelEinkausliste(LieferartikelBase lieferartikel) : base(lieferartikel.EinkaufslisteEntity)
    {
    }

    /// <summary>
    /// Hides the base Positionstyp, so the value set here is seen only through this type; it starts
    /// as na.
    /// </summary>
    public new cylatroLieferantenbestellungposBase.Positionstypen Positionstyp { get; set; } = cylatroLieferantenbestellungposBase.Positionstypen.na;
}
