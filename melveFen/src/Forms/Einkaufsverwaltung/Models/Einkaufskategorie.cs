/*
 * Identifies purchasing categories by fixed numbers: single views occupy 0–3, order states 4–14
 * and incoming-invoice states 15–18.
 */
namespace melveFen.Forms.Einkaufsverwaltung.Models
{
    internal enum Einkaufskategorie
    {
        Lieferanten = 0,
        Bestellvorschlaege = 1,
        Einkaufsliste = 2,
        Preisanfragen = 3,
        BestellungenAlle = 4,
        BestellungenOffen = 5,
        BestellungenFreigegeben = 6,
        BestellungenInBearbeitung = 7,
        BestellungenTeilgeliefert = 8,
        BestellungenAbgeschlossen = 9,
        BestellungenUeberfaellig = 10,
        BestellungenRueckstandserinnerungen = 11,
        BestellungenDropshippingOffen = 12,
        BestellungenDropshippingGesendet = 13,
        BestellungenDropshippingAbgeschlossen = 14,
        EingangsrechnungenAlle = 15,
        EingangsrechnungenOffen = 16,
        EingangsrechnungenGebucht = 17,
        EingangsrechnungenAbgeschlossen = 18,
        /// <summary>
        /// CustomListView stands apart at 99, outside the consecutive 0–18 range, so it must not be
        /// treated as a neighbour of the states.
        /// </summary>
        CustomListView = 99
    }
}
