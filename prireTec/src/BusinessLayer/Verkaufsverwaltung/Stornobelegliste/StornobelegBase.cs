/*
 * Holds one cancellation document row as plain settable values. Its fixed columns are properties,
 * and any further column of the user's own query goes into Zusatzspalten instead. Through
 * IOverfillProxy, GetOverfillPropertyNames gives the names of those extra columns and GetValue
 * reads one of them by name. This lets code that works through the interface reach columns that
 * have no property here. The dictionary is created with the object and never replaced, so it is
 * filled in place after construction.
 */
using System;
using System.Collections.Generic;

namespace prireTec.BusinessLayer.Verkaufsverwaltung.Stornobelegliste
{
    /// <summary>
    /// Ein Stornobeleg in der Stornobelegliste der Verkaufsverwaltung: Nummer, Daten, Werte, die stornierte Rechnung, der
    /// Kunde und seine Rechnungs- und Lieferadresse (die Länder als Name und ISO-Code), dazu die weiteren Spalten einer
    /// eigenen Abfrage des Benutzers.
    /// </summary>
    public class StornobelegBase : BusinessBase<int>, IOverfillProxy
    {
        /// <summary>Die weiteren Spalten der eigenen Abfrage, nach Namen, in der Reihenfolge der Abfrage.</summary>
        public IDictionary<string, object> Zusatzspalten { get; } = new Dictionary<string, object>();

        /// <summary>
        /// Returns the dictionary's live key collection, not a copy, so keys added later appear in
        /// it. Changing the dictionary while this is being enumerated throws
        /// InvalidOperationException.
        /// </summary>
        public IEnumerable<string> GetOverfillPropertyNames()
        {
            return Zusatzspalten.Keys;
        }

        public object GetValue(string name)
        {
            // An unknown name gives null rather than an exception. A column missing from this row
            // therefore reads the same as a column whose value is null: GetValue("X") with no key
            // X returns null. A null name still throws ArgumentNullException from the dictionary.
            return Zusatzspalten.TryGetValue(name, out var value) ? value : null;
        }

        /// <summary>
        /// This class does not derive from VerkaufsvorgangBase. The customer and address properties
        /// below repeat that class's names, so a change to one class is not picked up by the other.
        /// </summary>
        public string Stornobelegnummer { get; set; }

        public DateTime? Erstellt { get; set; }

        public DateTime? Druckdatum { get; set; }

        public DateTime? Maildatum { get; set; }

        public decimal PreisNetto { get; set; }

        public decimal PreisBrutto { get; set; }

        public string Waehrung { get; set; }

        public decimal Waehrungsfaktor { get; set; }

        public string Erloeskonto { get; set; }

        public string Statustext { get; set; }

        public int Plattform { get; set; }

        public string Shopname { get; set; }

        public string Anmerkung { get; set; }

        public string Kurztext { get; set; }

        public string Text { get; set; }

        public string Sonstiges { get; set; }

        /// <summary>
        /// Nullable, unlike RechnungId in RechnungskorrekturBase, which marks a missing invoice
        /// with 0.
        /// </summary>
        public int? RechnungId { get; set; }

        public string Rechnungsnummer { get; set; }

        public bool IstStorniert { get; set; }

        public string Stornogrund { get; set; }

        public string Stornokommentar { get; set; }

        public int? kFirma { get; set; }

        public string Firmenname { get; set; }

        /// <summary>
        /// Nullable here, while VerkaufsvorgangBase.KundeId is a plain int.
        /// </summary>
        public int? KundeId { get; set; }

        public string KundeNr { get; set; }

        public string Kundengruppe { get; set; }

        public string Benutzername { get; set; }

        public string eBayBenutzername { get; set; }

        public string RechnungsadresseAdressZusatz { get; set; }

        public string RechnungsadresseAnrede { get; set; }

        public string RechnungsadresseBundesland { get; set; }

        public string RechnungsadresseFax { get; set; }

        public string RechnungsadresseFirma { get; set; }

        public string RechnungsadresseLand { get; set; }

        public string RechnungsadresseLandIso { get; set; }

        public string RechnungsadresseMail { get; set; }

        public string RechnungsadresseMobilTelefon { get; set; }

        public string RechnungsadresseNachname { get; set; }

        public string RechnungsadresseOrt { get; set; }

        public string RechnungsadressePlz { get; set; }

        public string RechnungsadressePostId { get; set; }

        public string RechnungsadresseStrasse { get; set; }

        public string RechnungsadresseTelefon { get; set; }

        public string RechnungsadresseTitel { get; set; }

        public string RechnungsadresseUstId { get; set; }

        public string RechnungsadresseVorname { get; set; }

        public string RechnungsadresseZusatz { get; set; }

        public string LieferadresseAdressZusatz { get; set; }

        public string LieferadresseAnrede { get; set; }

        public string LieferadresseBundesland { get; set; }

        public string LieferadresseFax { get; set; }

        public string LieferadresseFirma { get; set; }

        public string LieferadresseLand { get; set; }

        public string LieferadresseLandIso { get; set; }

        public string LieferadresseMail { get; set; }

        public string LieferadresseMobilTelefon { get; set; }

        public string LieferadresseNachname { get; set; }

        public string LieferadresseOrt { get; set; }

        public string LieferadressePlz { get; set; }

        public string LieferadressePostId { get; set; }

        public string LieferadresseStrasse { get; set; }

        public string LieferadresseTelefon { get; set; }

        public string LieferadresseTitel { get; set; }

        public string LieferadresseUstId { get; set; }

        public string LieferadresseVorname { get; set; }

        public string LieferadresseZusatz { get; set; }
    }
}
