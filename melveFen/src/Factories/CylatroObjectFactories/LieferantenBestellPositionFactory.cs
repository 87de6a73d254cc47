/*
 * Copies a sales order position into a new supplier order position, taking article, texts, sort,
 * quantity and names from the position, and the key and delivery date from the given supplier
 * order.
 */
using melveFen.Contracts.Factories.CylatroObjectFactories;
using prireTec.classes.solsaTec;
using prireTec.classes.solsaTec.Verkauf;

namespace melveFen.Factories.CylatroObjectFactories;

/// <inheritdoc />
public class LieferantenBestellPositionFactory : ILieferantenBestellPositionFactory
{
    /// <inheritdoc />
    public cylatroLieferantenbestellungpos CreateLieferantenBestellPosFromBestellPos(cylatroAuftragposition bestellpos, cylatroLieferantenbestellung bestellung)
    {
        // kArtikel must have a value or .Value throws; position type maps by number and quantity
        // narrows to float.
        var pos = new cylatroLieferantenbestellungpos
        {
            kArtikel = bestellpos.kArtikel.Value,
            cArtNr = bestellpos.cArtNr,
            cHinweis = bestellpos.cHinweis,
            nSort = bestellpos.nSort,
            nPosTyp = (cylatroLieferantenbestellungposBase.Positionstypen)(int)bestellpos.nType,
            kLieferantenBestellung = bestellung.kLieferantenBestellung,
            dLieferdatum = bestellung.dLieferdatum,
            fMenge = (float)bestellpos.Menge,
            cName = bestellpos.Bezeichnung,
            cLieferantenBezeichnung = bestellpos.Bezeichnung_Intern
        };

        return pos;
    }
}
