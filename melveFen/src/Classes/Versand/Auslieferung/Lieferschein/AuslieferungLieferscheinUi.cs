/*
 * Opens the delivery-note dialog for one delivery note. It loads the note by key and picks the
 * Versendet context only when every shipment is sent. It then runs the controller with a
 * one-element key list.
 */
using melveFen.Forms.Versand.Auslieferung;
using System.Collections.Generic;
using System.Linq;
using prireTec.classes.solsaTec;
using CYLATRO.Data.Contracts.Keys;

namespace melveFen.Classes.Versand.Auslieferung.Lieferschein;

public static class AuslieferungLieferscheinUi
{
    public static void OpenLieferschein(LieferscheinKey lieferscheinKey)
    {
        var lieferschein = new cylatroLieferschein(lieferscheinKey.kLieferschein);

        // All returns true when Versand is empty, so a note with no shipments opens in the
        // Versendet context.
        var serialisierterKontext =
            lieferschein.Versand.All(item => item.IstVersendet)
                ? LieferscheinContextSerializationContext.Versendet
                : LieferscheinContextSerializationContext.Offen;

        var lieferscheinKeys =
            new List<int>
            {
               lieferschein.kLieferschein
            };

        using var auslieferungLieferscheinContext = new AuslieferungLieferscheinContext(lieferscheinKeys, serialisierterKontext);
        AuslieferungLieferscheineController.Run(auslieferungLieferscheinContext);
    }
}
