/*
 * Holds the tFulfillmentAuftrag columns that every fulfillment order carries: the delivery
 * address, the priority, error and cancellation texts, and the times of creation, printing,
 * mailing, faxing, API sending and ordering. Each property reads and writes its column through the
 * inherited get, getDate and set, using the string literal in its accessor, so that literal must
 * match the column name exactly. The constructor only passes the table and key names on to
 * cylatroObject, which lets a subclass choose them; cylatroFulfillmentauftrag passes
 * tFulfillmentAuftrag with the key kFulfillmentAuftrag.
 */
using System;

namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Was zu jedem Fulfillment-Auftrag (tFulfillmentAuftrag) gehört: die Lieferadresse, die Zeitpunkte seiner Ausgabe und
    /// Übermittlung und die Angaben zu Priorität, Fehler und Storno (die Spalten, die 001's FulfillmentAuftragProxy liest).
    /// </summary>
    public class cylatroFulfillmentauftragBase : cylatroObject
    {
        /// <summary>
        /// Both arguments go to cylatroObject unchanged. With params a caller can name one or more
        /// key columns, and this class adds no key property of its own.
        /// </summary>
        public cylatroFulfillmentauftragBase(string cTabelle, params string[] aPrimaerschluessel)
            : base(cTabelle, aPrimaerschluessel)
        {
        }

        public string cLieferAdresseKundennummer
        {
            get { return get("cLieferAdresseKundennummer", true); }
            set { set("cLieferAdresseKundennummer", value); }
        }

        public string cLieferAdresseFirma
        {
            get { return get("cLieferAdresseFirma", true); }
            set { set("cLieferAdresseFirma", value); }
        }

        public string cLieferAdresseAnrede
        {
            get { return get("cLieferAdresseAnrede", true); }
            set { set("cLieferAdresseAnrede", value); }
        }

        public string cLieferAdresseTitel
        {
            get { return get("cLieferAdresseTitel", true); }
            set { set("cLieferAdresseTitel", value); }
        }

        public string cLieferAdresseStrasse
        {
            get { return get("cLieferAdresseStrasse", true); }
            set { set("cLieferAdresseStrasse", value); }
        }

        public string cLieferAdressePLZ
        {
            get { return get("cLieferAdressePLZ", true); }
            set { set("cLieferAdressePLZ", value); }
        }

        public string cLieferAdresseOrt
        {
            get { return get("cLieferAdresseOrt", true); }
            set { set("cLieferAdresseOrt", value); }
        }

        public string cLieferAdresseLand
        {
            get { return get("cLieferAdresseLand", true); }
            set { set("cLieferAdresseLand", value); }
        }

        public string cLieferAdresseTel
        {
            get { return get("cLieferAdresseTel", true); }
            set { set("cLieferAdresseTel", value); }
        }

        public string cLieferAdresseFax
        {
            get { return get("cLieferAdresseFax", true); }
            set { set("cLieferAdresseFax", value); }
        }

        public string cLieferAdresseEmail
        {
            get { return get("cLieferAdresseEmail", true); }
            set { set("cLieferAdresseEmail", value); }
        }

        /// <summary>
        /// The column is spelled cLieferAdressZusatz, without the e that the other address columns
        /// have; the property name and the literal must keep that spelling.
        /// </summary>
        public string cLieferAdressZusatz
        {
            get { return get("cLieferAdressZusatz", true); }
            set { set("cLieferAdressZusatz", value); }
        }

        /// <summary>
        /// This literal uses a lower-case a (cLieferadresseBundesland); keep it as written.
        /// </summary>
        public string cLieferadresseBundesland
        {
            get { return get("cLieferadresseBundesland", true); }
            set { set("cLieferadresseBundesland", value); }
        }

        /// <summary>
        /// Priority is stored as text, not as a number.
        /// </summary>
        public string cLieferPrioritaet
        {
            get { return get("cLieferPrioritaet", true); }
            set { set("cLieferPrioritaet", value); }
        }

        public string cFehlermeldung
        {
            get { return get("cFehlermeldung", true); }
            set { set("cFehlermeldung", value); }
        }

        /// <summary>
        /// The reason and the code of a cancellation are kept in two separate text columns.
        /// </summary>
        public string cStornoGrund
        {
            get { return get("cStornoGrund", true); }
            set { set("cStornoGrund", value); }
        }

        public string cStornoCode
        {
            get { return get("cStornoCode", true); }
            set { set("cStornoCode", value); }
        }

        /// <summary>
        /// The six time columns below are all read through getDate and set as DateTime, while the
        /// text columns above use get with true.
        /// </summary>
        public DateTime dErstellt
        {
            get { return getDate("dErstellt"); }
            set { set("dErstellt", value); }
        }

        public DateTime dGedruckt
        {
            get { return getDate("dGedruckt"); }
            set { set("dGedruckt", value); }
        }

        public DateTime dGemailt
        {
            get { return getDate("dGemailt"); }
            set { set("dGemailt", value); }
        }

        public DateTime dGefaxt
        {
            get { return getDate("dGefaxt"); }
            set { set("dGefaxt", value); }
        }

        public DateTime dApiVersendet
        {
            get { return getDate("dApiVersendet"); }
            set { set("dApiVersendet", value); }
        }

        public DateTime dBestelldatum
        {
            get { return getDate("dBestelldatum"); }
            set { set("dBestelldatum", value); }
        }
    }
}
