namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tZahlungsart.
    /// </summary>
    public partial class ixdaZa : cylatroObject
    {
        public ixdaZa()
            : base("tZahlungsart", "kZahlungsart")
        {
        }

        /// <summary>Lädt die Zahlungsart mit dem Schlüssel; ohne Zeile bleibt der Schlüssel 0.</summary>
        public ixdaZa(int kZahlungsart)
            : this()
        {
            fillFromDB(kZahlungsart);
        }

        public string cName
        {
            get { return get("cName", true); }
            set { set("cName", value); }
        }

        /// <summary>Der Name, unter dem die Zahlungsart gezeigt und mit der Zahlung gespeichert wird.</summary>
        public string Displayname => cName;

        /// <summary>Die Zahlungsart, wie eine Liste sie zeigt (<see cref="Displayname"/>).</summary>
        public override string ToString() => Displayname;

        public int kZahlungsart
        {
            get { return getInt("kZahlungsart"); }
            set { set("kZahlungsart", value); }
        }

        public string cKonto
        {
            get { return get("cKonto", true); }
            set { set("cKonto", value); }
        }

        public int nLastschrift
        {
            get { return getInt("nLastschrift"); }
            set { set("nLastschrift", value); }
        }

        /// <summary>Wahr, wenn ein Auftrag der Zahlungsart vor der Zahlung geliefert werden darf (nAusliefernVorZahlung).</summary>
        public bool IstAuslieferungVorZahlungMoeglich => nAusliefernVorZahlung == 1;

        public int nAusliefernVorZahlung
        {
            get { return getInt("nAusliefernVorZahlung"); }
            set { set("nAusliefernVorZahlung", value); }
        }

        /// <summary>Die Zahlungsart des Marktplatzes (eBay), der diese entspricht; leer ohne Zuordnung.</summary>
        public string cPaymentOption
        {
            get { return get("cPaymentOption", true); }
            set { set("cPaymentOption", value); }
        }

        /// <summary>Der Drucktext nach dem Rechnungstext in der Standardsprache.</summary>
        public string cPrtString
        {
            get { return get("cPrtString", true); }
            set { set("cPrtString", value); }
        }

        /// <summary>Der Drucktext vor dem Rechnungstext in der Standardsprache.</summary>
        public string cPrtStringVor
        {
            get { return get("cPrtStringVor", true); }
            set { set("cPrtStringVor", value); }
        }

        /// <summary>Ob die Zahlungsart aktiv ist (tZahlungsart.nActive).</summary>
        public bool nAktiv
        {
            get { return getInt("nActive") != 0; }
            set { set("nActive", value ? 1 : 0); }
        }

        public bool nIstStandard
        {
            get { return getInt("nIstStandard") != 0; }
            set { set("nIstStandard", value ? 1 : 0); }
        }

        /// <summary>Ob das Mahnwesen Aufträge dieser Zahlungsart mahnt.</summary>
        public int nMahnwesenAktiv
        {
            get { return getInt("nMahnwesenAktiv"); }
            set { set("nMahnwesenAktiv", value); }
        }
    }
}
