/*
 * Exposes thirteen read-only strings for a billing address and the same thirteen, in the same
 * order, for a delivery address.
 */
namespace melveFen.Forms.Verkaufsverwaltung
{
    /// <summary>
    /// Without an access modifier the interface is internal, so only its own assembly can implement
    /// or use it.
    /// </summary>
    interface ICopyClipboardAdressen
    {
        string RechnungsadresseFirma { get; }
        string RechnungsadresseZusatz { get; }
        string RechnungsadresseAnrede { get; }
        string RechnungsadresseTitel { get; }
        string RechnungsadresseVorname { get; }
        string RechnungsadresseNachname { get; }
        string RechnungsadresseStrasse { get; }
        string RechnungsadresseAdressZusatz { get; }
        string RechnungsadressePlz { get; }
        string RechnungsadresseOrt { get; }
        string RechnungsadresseBundesland { get; }
        string RechnungsadresseLand { get; }
        string RechnungsadresseUstId { get; }

        /// <summary>
        /// A class implementing both this and IVerkaufsvorgang can satisfy shared names, such as
        /// LieferadresseFirma, with one public property.
        /// </summary>
        string LieferadresseFirma { get; }
        string LieferadresseZusatz { get; }
        string LieferadresseAnrede { get; }
        string LieferadresseTitel { get; }
        string LieferadresseVorname { get; }
        string LieferadresseNachname { get; }
        string LieferadresseStrasse { get; }
        string LieferadresseAdressZusatz { get; }
        string LieferadressePlz { get; }
        string LieferadresseOrt { get; }
        string LieferadresseBundesland { get; }
        string LieferadresseLand { get; }
        string LieferadresseUstId { get; }
    }
}
