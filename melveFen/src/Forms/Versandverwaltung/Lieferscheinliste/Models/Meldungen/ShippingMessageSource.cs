/*
 * Origin of a shipping message; the values 0, 10, 20 and 30 each carry a display name attribute.
 */
using lanvaFen.Attributes;

namespace melveFen.Forms.Versandverwaltung.Lieferscheinliste.Models.Meldungen
{
    public enum ShippingMessageSource
    {
        [CYLATRODisplayName("Unbekannt")]
        Unknown = 0,
        [CYLATRODisplayName("CYLATRO-Wawi")]
        QuadeDor = 10,
        [CYLATRODisplayName("CYLATRO-ShippingLabels")]
        CYLATROShipping = 20,
        [CYLATRODisplayName("Versanddienstleister")]
        Provider = 30
    }
}
