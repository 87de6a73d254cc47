/*
 * Represents one supplier row from tLieferant. Each property reads or writes the column of the
 * same name through the inherited get, getInt and set methods. A record is filled either by its
 * key or by a lookup on company name or supplier number. After that, the contact list is loaded on
 * first access and kept. The currency factor is queried again on every read. Because the contacts
 * are fetched with the kLieferant current at that moment, the record should be filled before
 * Ansprechpartner is first read.
 */
using System.Collections.Generic;

namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tLieferant.
    /// </summary>
    public partial class cylatroLieferant : cylatroLieferantBase
    {
        /// <summary>
        /// Binds the record to table tLieferant with key column kLieferant; the loading constructor
        /// chains here first so the table and key are set before fillFromDB runs.
        /// </summary>
        public cylatroLieferant()
            : base("tLieferant", "kLieferant")
        {
        }

        /// <summary>
        /// Like the other string properties below, this maps one-to-one onto the tLieferant column
        /// named in the getter and setter.
        /// </summary>
        public string cEMail
        {
            get { return get("cEMail", true); }
            set { set("cEMail", value); }
        }

        public string cFirma
        {
            get { return get("cFirma", true); }
            set { set("cFirma", value); }
        }

        /// <summary>Die Nummer des Lieferanten.</summary>
        public string cLieferantID
        {
            get { return get("cLieferantID", true); }
            set { set("cLieferantID", value); }
        }

        public string cStrasse
        {
            get { return get("cStrasse", true); }
            set { set("cStrasse", value); }
        }

        public string cLiefNr
        {
            get { return get("cLiefNr", true); }
            set { set("cLiefNr", value); }
        }

        public string cPLZ
        {
            get { return get("cPLZ", true); }
            set { set("cPLZ", value); }
        }

        public string cOrt
        {
            get { return get("cOrt", true); }
            set { set("cOrt", value); }
        }

        public string cLand
        {
            get { return get("cLand", true); }
            set { set("cLand", value); }
        }

        /// <summary>Der ISO-Code des Landes des Lieferanten.</summary>
        public string cISO
        {
            get { return get("cISO", true); }
            set { set("cISO", value); }
        }


        /// <summary>Lädt den Datensatz mit dem Schlüssel.</summary>
        public cylatroLieferant(long kLieferant)
            : this()
        {
            // The key is cast to int because the loader is called with an int key.
            fillFromDB((int)kLieferant);
        }

        /// <summary>Lädt den Lieferanten mit dem Namen (Firma) oder der Lieferantennummer; wahr, wenn es ihn gibt.</summary>
        public bool fillByNameOrNummer(string cNameOderNummer)
        {
            // One parameter is compared against both cFirma and cLiefNr; when several rows match,
            // TOP 1 with ORDER BY kLieferant picks the lowest key, e.g. a supplier with key 3
            // whose number is "A" wins over key 5 whose company is "A". The result of fillFromDB
            // is returned unchanged.
            return fillFromDB("SELECT TOP 1 * FROM tLieferant WHERE cFirma = @cNameOderNummer OR cLiefNr = @cNameOderNummer ORDER BY kLieferant",
                new pelriTix("@cNameOderNummer", cNameOderNummer));
        }

        /// <summary>
        /// Stays null until Ansprechpartner is first read; afterwards it holds the loaded list.
        /// </summary>
        private List<cylatroAnsprechpartner> _ansprechpartner;

        /// <summary>Die Ansprechpartner des Lieferanten, einmal geladen: die Stammdaten fügen hinzu, entfernen und speichern dieselbe Liste.</summary>
        public List<cylatroAnsprechpartner> Ansprechpartner
        {
            get
            {
                // Loading happens once, using kLieferant at that moment; changing kLieferant later
                // does not reload the list.
                if (_ansprechpartner == null)
                {
                    var lAnsprechpartner = new cylatroObjectList<cylatroAnsprechpartner>();
                    lAnsprechpartner.fillListFromDB("SELECT * FROM tAnsprechpartner WHERE kLieferant = @kLieferant", true, new pelriTix("@kLieferant", kLieferant));
                    // Keeps the loader's own list rather than a copy, so every caller adds to,
                    // removes from and saves that same instance.
                    _ansprechpartner = lAnsprechpartner.lObject;
                }
                return _ansprechpartner;
            }
        }
    

        public string cAktiv
        {
            get { return get("cAktiv", true); }
            set { set("cAktiv", value); }
        }

        public string cWaehrungISO
        {
            get { return get("cWaehrungISO", true); }
            set { set("cWaehrungISO", value); }
        }

        public int nDropshipping
        {
            get { return getInt("nDropshipping"); }
            set { set("nDropshipping", value); }
        }

        public int nLieferzeit
        {
            get { return getInt("nLieferzeit"); }
            set { set("nLieferzeit", value); }
        }

        /// <summary>Wahr, wenn der Lieferant nicht auf die Einkaufsliste soll (nKeineEinkaufsliste = 1).</summary>
        public bool FürEinkaufslisteGesperrt
        {
            // Only a stored value of exactly 1 reads as blocked; any other value reads as false,
            // and the setter writes only 1 or 0.
            get { return getInt("nKeineEinkaufsliste") == 1; }
            set { set("nKeineEinkaufsliste", value ? 1 : 0); }
        }

        /// <summary>1, wenn der Lieferant keine Umsatzsteuer berechnet.</summary>
        public int nVSTFrei
        {
            get { return getInt("nVSTFrei"); }
            set { set("nVSTFrei", value); }
        }

        /// <summary>Der Faktor der Währung des Lieferanten (cWaehrungISO); ohne eine solche 0.</summary>
        public double WaehrungsFaktor
        {
            get
            {
                var oWaehrung = new cylatroWaehrung();
                // Runs a fresh query on each read, matching cWaehrungISO against the cEAMapping
                // column of tWaehrung; if no row is found the result is 0 instead of a factor.
                return oWaehrung.fillFromDB("SELECT TOP 1 * FROM tWaehrung WHERE cEAMapping = @cISO", new pelriTix("@cISO", cWaehrungISO)) ? oWaehrung.fFaktor : 0;
            }
        }

        public string cAdresszusatz
        {
            get { return get("cAdresszusatz", true); }
            set { set("cAdresszusatz", value); }
        }

        public string cBundesland
        {
            get { return get("cBundesland", true); }
            set { set("cBundesland", value); }
        }

        /// <summary>Die Telefonnummer der Zentrale.</summary>
        public string cTelZentralle
        {
            get { return get("cTelZentralle", true); }
            set { set("cTelZentralle", value); }
        }

        public string cFax
        {
            get { return get("cFax", true); }
            set { set("cFax", value); }
        }

        public string cLandISO
        {
            get { return get("cLandISO", true); }
            set { set("cLandISO", value); }
        }

        /// <summary>Das Zahlungsziel in Tagen.</summary>
        public int nZahlungsziel
        {
            get { return getInt("nZahlungsziel"); }
            set { set("nZahlungsziel", value); }
        }
    }
}
