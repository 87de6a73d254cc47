/*
 * Severity of a shipping message in steps of ten, from Unknown at 0 to ProviderFatal at 50, each
 * with a display name attribute.
 */
using lanvaFen.Attributes;

namespace melveFen.Forms.Versandverwaltung.Lieferscheinliste.Models.Meldungen
{
    public enum ShippingMessageType
    {
        [CYLATRODisplayName("Unbekannt")]
        Unknown = 0,
        [CYLATRODisplayName("Info")]
        Info = 10,
        [CYLATRODisplayName("Warnung")]
        Warning = 20,
        [CYLATRODisplayName("Fehler")]
        Error = 30,
        [CYLATRODisplayName("Schwerer Fehler")]
        Fatal = 40,
        [CYLATRODisplayName("Schwerer Fehler (Versanddienstleister)")]
        ProviderFatal = 50
    }
}
