/*
 * Lets a handler declare responsibility for a delivery note and then report its shipment.
 */
using prireTec.classes.solsaTec;

namespace melveFen.Classes.Versand.VersanddatenImport.Handler.VersandMeldenHandler
{
    interface IVersandMeldenHandler
    {
        bool IstVerantwortlich( cylatroLieferschein lieferschein);
        void MeldeVersand( cylatroLieferschein lieferschein);
    }
}
