/*
 * Maps one row of the view vWMSBoxArtikel onto typed properties, and each getter and setter
 * reaches its column through the base class's get and set helpers using the literal column name.
 * Text columns are read with get(name, true), the two dates with getDate, the three quantities
 * with getDouble, and keys and flags with getInt. The property name and the column string are
 * written separately in each accessor, so renaming a property leaves its column alone, while
 * changing the string points it at a different column.
 */
using System;
namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Zeile der Sicht vWMSBoxArtikel: ein Artikel in einer Versandbox, mit Auftrag und Lieferadresse.
    /// </summary>
    public partial class cylatroVwmsboxartikel : cylatroObject
    {
        /// <summary>
        /// Only the view name goes to the base constructor, with no key column, unlike the table
        /// classes in this document that also pass their key.
        /// </summary>
        public cylatroVwmsboxartikel()
            : base("vWMSBoxArtikel")
        {
        }

        public string cArtNr
        {
            get { return get("cArtNr", true); }
            set { set("cArtNr", value); }
        }

        public string cBarcode
        {
            get { return get("cBarcode", true); }
            set { set("cBarcode", value); }
        }

        public string cBestellNr
        {
            get { return get("cBestellNr", true); }
            set { set("cBestellNr", value); }
        }

        public string cEinheit
        {
            get { return get("cEinheit", true); }
            set { set("cEinheit", value); }
        }

        public string cLand
        {
            get { return get("cLand", true); }
            set { set("cLand", value); }
        }

        public string cLHMID
        {
            get { return get("cLHMID", true); }
            set { set("cLHMID", value); }
        }

        public string cLogistikName
        {
            get { return get("cLogistikName", true); }
            set { set("cLogistikName", value); }
        }

        public string cName
        {
            get { return get("cName", true); }
            set { set("cName", value); }
        }

        public string cOrt
        {
            get { return get("cOrt", true); }
            set { set("cOrt", value); }
        }

        public string cPLZ
        {
            get { return get("cPLZ", true); }
            set { set("cPLZ", value); }
        }

        public string cStrasse
        {
            get { return get("cStrasse", true); }
            set { set("cStrasse", value); }
        }

        public string cVersName
        {
            get { return get("cVersName", true); }
            set { set("cVersName", value); }
        }

        /// <summary>
        /// Read through getDate; this property does not handle a row without a payment date itself.
        /// </summary>
        public DateTime dBezahlt
        {
            get { return getDate("dBezahlt"); }
            set { set("dBezahlt", value); }
        }

        public DateTime dErstellt
        {
            get { return getDate("dErstellt"); }
            set { set("dErstellt", value); }
        }

        /// <summary>
        /// The three quantities fAnzahlAuftrag, fAnzahlGes and fAnzahlInBox are separate columns
        /// held as double, so they can carry fractional amounts and are never derived from each
        /// other here.
        /// </summary>
        public double fAnzahlAuftrag
        {
            get { return getDouble("fAnzahlAuftrag"); }
            set { set("fAnzahlAuftrag", value); }
        }

        public double fAnzahlGes
        {
            get { return getDouble("fAnzahlGes"); }
            set { set("fAnzahlGes", value); }
        }

        public double fAnzahlInBox
        {
            get { return getDouble("fAnzahlInBox"); }
            set { set("fAnzahlInBox", value); }
        }

        public int kArtikel
        {
            get { return getInt("kArtikel"); }
            set { set("kArtikel", value); }
        }

        public int kBestellung
        {
            get { return getInt("kBestellung"); }
            set { set("kBestellung", value); }
        }

        /// <summary>
        /// kBestellungDerLHM is a column of its own next to kBestellung; this class neither
        /// compares nor links the two.
        /// </summary>
        public int kBestellungDerLHM
        {
            get { return getInt("kBestellungDerLHM"); }
            set { set("kBestellungDerLHM", value); }
        }

        public int kLHM
        {
            get { return getInt("kLHM"); }
            set { set("kLHM", value); }
        }

        public int kLHMStatus
        {
            get { return getInt("kLHMStatus"); }
            set { set("kLHMStatus", value); }
        }

        public int kWarenlagerPlatz
        {
            get { return getInt("kWarenlagerPlatz"); }
            set { set("kWarenlagerPlatz", value); }
        }

        /// <summary>
        /// nSperre stays a plain int read with getInt, not mapped to a bool, so callers see the raw
        /// column value.
        /// </summary>
        public int nSperre
        {
            get { return getInt("nSperre"); }
            set { set("nSperre", value); }
        }
    }
}
