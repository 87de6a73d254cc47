using cyteVo;

namespace prireTec.classes.virtualDBClasses
{
    /// <summary>
    /// Ein Kunde aus tKunde, wie ihn die Workflows und die Ereignisse der Kunden sehen.
    /// </summary>
    public class cylatroKundendetails : cylatroObject, IDispatchableObjekt
    {
        public cylatroKundendetails()
            : base("tKunde", "kKunde")
        {
        }

        /// <summary>Lädt den Kunden mit dem Schlüssel; ohne ihn bleiben seine Werte leer.</summary>
        public cylatroKundendetails(int kKunde)
            : this()
        {
            fillFromDB(kKunde);
        }

        /// <summary>Der Schlüssel des Kunden.</summary>
        public int BrowsePK
        {
            get { return kKunde; }
        }

        public int kKunde
        {
            get { return getInt("kKunde"); }
        }

        /// <summary>Die Firma der Wawi, für die der Kunde geführt wird.</summary>
        public int kFirma
        {
            get { return getInt("kFirma"); }
        }

        public string cFirma
        {
            get { return get("cFirma", true); }
        }

        public string cStrasse
        {
            get { return get("cStrasse", true); }
        }

        public string cPLZ
        {
            get { return get("cPLZ", true); }
        }

        public string cOrt
        {
            get { return get("cOrt", true); }
        }

        /// <summary>Die Umsatzsteuer-Identifikationsnummer des Kunden.</summary>
        public string cUSTID
        {
            get { return get("cUSTID", true); }
        }

        /// <summary>Wahr, wenn die letzte Prüfung der Umsatzsteuer-Identifikationsnummer sie gültig fand.</summary>
        public bool nUSTIDErfolgreichGeprüft
        {
            get { return getInt("nUSTIDErfolgreichGeprüft") != 0; }
        }

        /// <summary>Wann die Umsatzsteuer-Identifikationsnummer zuletzt als gültig bestätigt wurde.</summary>
        public System.DateTime dDatumUSTIDErfolgreichGeprüft
        {
            get { return GetDateTimeOrDefault("dDatumUSTIDErfolgreichGeprüft"); }
        }
    }
}
