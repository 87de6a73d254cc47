/*
 * Abstract base for sales list rows. RechnungBase and RechnungskorrekturBase derive from it and
 * add their own number and values, while the id comes from BusinessBase<int>. It carries only
 * settable values and no logic, so every derived row shares this customer, currency and address
 * shape.
 */
using System;

namespace prireTec.BusinessLayer.Verkaufsverwaltung
{
    /// <summary>
    /// Was Auftrag, Rechnung und Rechnungskorrektur in den Listen der Verkaufsverwaltung gemeinsam haben: Kunde, Firma,
    /// Währung, Plattform, Anmerkungen und die Rechnungs- und Lieferadresse (die Länder als Name und ISO-Code; Zusatz ist der
    /// Firmenzusatz, AdressZusatz der der Straße).
    /// </summary>
    public abstract class VerkaufsvorgangBase : BusinessBase<int>
    {
        /// <summary>
        /// Nullable, so a row may carry no creation time.
        /// </summary>
        public DateTime? Erstellt { get; set; }

        /// <summary>
        /// A plain int, unlike StornobelegBase.KundeId. A row without a customer cannot be null
        /// here, so it can only carry a number such as 0.
        /// </summary>
        public int KundeId { get; set; }

        public string KundeNr { get; set; }

        public int FirmaId { get; set; }

        public string Waehrung { get; set; }

        public decimal Waehrungsfaktor { get; set; }

        public int Plattform { get; set; }

        public string Anmerkung { get; set; }

        public string Sonstiges { get; set; }

        public string RechnungsadresseFirma { get; set; }

        public string RechnungsadresseAnrede { get; set; }

        public string RechnungsadresseTitel { get; set; }

        public string RechnungsadresseAdressZusatz { get; set; }

        public string RechnungsadresseUstId { get; set; }

        public string RechnungsadresseVorname { get; set; }

        public string RechnungsadresseNachname { get; set; }

        public string RechnungsadresseStrasse { get; set; }

        public string RechnungsadresseZusatz { get; set; }

        public string RechnungsadressePlz { get; set; }

        public string RechnungsadresseOrt { get; set; }

        public string RechnungsadresseBundesland { get; set; }

        public string RechnungsadresseLand { get; set; }

        public string RechnungsadresseLandIso { get; set; }

        /// <summary>
        /// The delivery address repeats the invoice address's properties one for one, under the
        /// Lieferadresse prefix.
        /// </summary>
        public string LieferadresseFirma { get; set; }

        public string LieferadresseAnrede { get; set; }

        public string LieferadresseTitel { get; set; }

        public string LieferadresseAdressZusatz { get; set; }

        public string LieferadresseUstId { get; set; }

        public string LieferadresseVorname { get; set; }

        public string LieferadresseNachname { get; set; }

        public string LieferadresseStrasse { get; set; }

        public string LieferadresseZusatz { get; set; }

        public string LieferadressePlz { get; set; }

        public string LieferadresseOrt { get; set; }

        public string LieferadresseBundesland { get; set; }

        public string LieferadresseLand { get; set; }

        public string LieferadresseLandIso { get; set; }
    }
}
