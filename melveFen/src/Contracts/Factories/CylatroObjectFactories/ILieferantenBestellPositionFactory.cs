using prireTec.classes.solsaTec;
using prireTec.classes.solsaTec.Verkauf;

namespace melveFen.Contracts.Factories.CylatroObjectFactories;

/// <summary>
/// Builds supplier order positions from customer order positions.
/// </summary>
public interface ILieferantenBestellPositionFactory
{
    /// <summary>
    /// A new (unsaved) position of the supplier order for the article, quantity and texts of the customer order position.
    /// </summary>
    cylatroLieferantenbestellungpos CreateLieferantenBestellPosFromBestellPos(cylatroAuftragposition bestellpos, cylatroLieferantenbestellung bestellung);
}
