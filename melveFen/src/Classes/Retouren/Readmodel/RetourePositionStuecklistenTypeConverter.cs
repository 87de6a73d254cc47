/*
 * Sorts an order line or a return delivery-note line into its bill-of-materials role from two
 * keys. Null gives Unknown, a non-positive kAuftragStueckliste gives None, a position key equal to
 * that key gives Stueckliste, and any other gives Komponente.
 */
using prireTec.classes.solsaTec.RM;
using prireTec.classes.solsaTec.Verkauf;

namespace melveFen.Classes.Retouren.Readmodel;

public class RetourePositionStuecklistenTypeConverter
{
    public static RetourePositionStuecklistenType FromBestellPos(cylatroAuftragposition bestellPos)
    {
        // Unknown is kept only when the input is null.
        var type = RetourePositionStuecklistenType.Unknown;

        if (bestellPos != null)
        {
            if (bestellPos.kAuftragStueckliste > 0)
            {
                // For example, position 7 with bill key 7 is the bill head (Stueckliste), while
                // position 8 with bill key 7 is a component.
                if (bestellPos.kAuftragPosition == bestellPos.kAuftragStueckliste)
                {
                    type = RetourePositionStuecklistenType.Stueckliste;
                }
                else
                {
                    type = RetourePositionStuecklistenType.Komponente;
                }
            }
            else
            {
                // A zero or negative bill key means the line belongs to no bill of materials.
                type = RetourePositionStuecklistenType.None;
            }
        }

        return type;
    }

    /// <summary>
    /// Applies the same rules as the order-line overload to the other row type.
    /// </summary>
    public static RetourePositionStuecklistenType FromBestellPos(cylatroLvretourelieferscheinpos bestellPos)
    {
        var type = RetourePositionStuecklistenType.Unknown;

        if (bestellPos != null)
        {
            if (bestellPos.kAuftragStueckliste > 0)
            {
                if (bestellPos.kAuftragPosition == bestellPos.kAuftragStueckliste)
                {
                    type = RetourePositionStuecklistenType.Stueckliste;
                }
                else
                {
                    type = RetourePositionStuecklistenType.Komponente;
                }
            }
            else
            {
                type = RetourePositionStuecklistenType.None;
            }
        }

        return type;
    }
}
