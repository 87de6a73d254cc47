/*
 * Carries one subscription row of the sales subscription list as settable properties with no logic
 * of their own: its number, dates and due state, order values and currencies, shipping and
 * payment, the company, the customer, and the customer's billing and delivery address. The row's
 * key comes from BusinessBase<int>.
 */
using System;

namespace prireTec.BusinessLayer.Verkaufsverwaltung.Abonnementliste
{
    /// <summary>
    /// Ein Abonnement in der Abonnementliste der Verkaufsverwaltung: Nummer, Daten und Fälligkeit, Werte, Versand und
    /// Zahlung, der Kunde und seine Rechnungs- und Lieferadresse.
    /// </summary>
    public class AbonnementBase : BusinessBase<int>
    {
        public string Abonnementsnummer { get; set; }

        /// <summary>
        /// Nullable, so a row may have no creation date or no next due date.
        /// </summary>
        public DateTime? Erstellt { get; set; }

        public DateTime? NaechsteFaelligkeit { get; set; }

        /// <summary>
        /// Stored as given and not worked out from NaechsteFaelligkeit here, so changing the date
        /// does not change this flag or IsBaldFaellig.
        /// </summary>
        public bool IsFaellig { get; set; }

        public bool IsBaldFaellig { get; set; }

        public decimal AuftragswertNetto { get; set; }

        public decimal AuftragswertBrutto { get; set; }

        public decimal AuftragswertVersandland { get; set; }

        public string Waehrung { get; set; }

        /// <summary>
        /// Kept apart from the currency code, and nothing here converts the values with it.
        /// </summary>
        public decimal Waehrungsfaktor { get; set; }

        public string VersandlandISO { get; set; }

        public string VersandlandWaehrung { get; set; }

        public decimal VersandlandWaehrungFaktor { get; set; }

        public decimal Zusatzgewicht { get; set; }

        public string Statustext { get; set; }

        public string Anmerkung { get; set; }

        public string Sonstiges { get; set; }

        public string Versandartname { get; set; }

        public string Zahlungsartname { get; set; }

        /// <summary>
        /// FirmaKey holds the company's key and Firmenname its name, and neither is checked against
        /// the other.
        /// </summary>
        public int FirmaKey { get; set; }

        public string Firmenname { get; set; }

        public int KundeId { get; set; }

        public string KundeNr { get; set; }

        public string Kundengruppe { get; set; }

        public string Benutzername { get; set; }

        /// <summary>
        /// The billing fields from here and the delivery fields from LieferadresseAdressZusatz on
        /// are parallel sets with the same names after the prefix.
        /// </summary>
        public string RechnungsadresseAdressZusatz { get; set; }

        public string RechnungsadresseBundesland { get; set; }

        public string RechnungsadresseFax { get; set; }

        public string RechnungsadresseFirma { get; set; }

        public string RechnungsadresseLand { get; set; }

        public string RechnungsadresseMail { get; set; }

        public string RechnungsadresseNachname { get; set; }

        public string RechnungsadresseOrt { get; set; }

        public string RechnungsadressePlz { get; set; }

        public string RechnungsadresseStrasse { get; set; }

        public string RechnungsadresseTelefon { get; set; }

        public string RechnungsadresseVorname { get; set; }

        /// <summary>
        /// This is a separate property from RechnungsadresseAdressZusatz, and the two are not
        /// combined here.
        /// </summary>
        public string RechnungsadresseZusatz { get; set; }

        public string LieferadresseAdressZusatz { get; set; }

        public string LieferadresseBundesland { get; set; }

        public string LieferadresseFax { get; set; }

        public string LieferadresseFirma { get; set; }

        public string LieferadresseLand { get; set; }

        public string LieferadresseMail { get; set; }

        public string LieferadresseNachname { get; set; }

        public string LieferadresseOrt { get; set; }

        public string LieferadressePlz { get; set; }

        public string LieferadresseStrasse { get; set; }

        public string LieferadresseTelefon { get; set; }

        public string LieferadresseVorname { get; set; }

        public string LieferadresseZusatz { get; set; }
    }
}
