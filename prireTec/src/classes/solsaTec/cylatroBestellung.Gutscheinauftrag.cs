using System;

namespace prireTec.classes.solsaTec
{
    /// <summary>Die Spalten von tBestellung, die der Gutscheinauftrag (die Auszahlung einer Rechnungskorrektur per Gutschein) vom Originalauftrag übernimmt.</summary>
    public partial class cylatroBestellung
    {
        /// <summary>Die Adresse (tAdresse) des Auftrags.</summary>
        public int tAdresse_kAdresse
        {
            get { return getInt("tAdresse_kAdresse"); }
            set { set("tAdresse_kAdresse", value); }
        }

        /// <summary>Der Text (tText) des Auftrags.</summary>
        public int tText_kText
        {
            get { return getInt("tText_kText"); }
            set { set("tText_kText", value); }
        }

        /// <summary>Die Art des Vorgangs.</summary>
        public string cType
        {
            get { return get("cType", true); }
            set { set("cType", value); }
        }

        /// <summary>Wann der Auftrag erstellt wurde.</summary>
        public DateTime dErstellt
        {
            get { return GetDateTimeOrDefault("dErstellt"); }
            set { set("dErstellt", value); }
        }

        public string cBeschreibung
        {
            get { return get("cBeschreibung", true); }
            set { set("cBeschreibung", value); }
        }

        /// <summary>Der Umrechnungsfaktor der Währung.</summary>
        public double fFaktor
        {
            get { return getDouble("fFaktor"); }
            set { set("fFaktor", value); }
        }

        /// <summary>Der Wert der Gutscheine des Auftrags.</summary>
        public double fGutschein
        {
            get { return getDouble("fGutschein"); }
            set { set("fGutschein", value); }
        }

        /// <summary>Die Bestellnummer des Onlineshops.</summary>
        public string cInetBestellNr
        {
            get { return get("cInetBestellNr", true); }
            set { set("cInetBestellNr", value); }
        }

        /// <summary>Die Zahlungsart des Auftrags.</summary>
        public int kZahlungsArt
        {
            get { return getInt("kZahlungsArt"); }
            set { set("kZahlungsArt", value); }
        }

        /// <summary>Innergemeinschaftliche Lieferung (1).</summary>
        public int nIGL
        {
            get { return getInt("nIGL"); }
            set { set("nIGL", value); }
        }

        /// <summary>Umsatzsteuerfrei (1).</summary>
        public int nUStFrei
        {
            get { return getInt("nUStFrei"); }
            set { set("nUStFrei", value); }
        }

        public string cStatus
        {
            get { return get("cStatus", true); }
            set { set("cStatus", value); }
        }

        public string cUserName
        {
            get { return get("cUserName", true); }
            set { set("cUserName", value); }
        }

        public double fSkonto
        {
            get { return getDouble("fSkonto"); }
            set { set("fSkonto", value); }
        }

        /// <summary>Storniert (1).</summary>
        public int nStorno
        {
            get { return getInt("nStorno"); }
            set { set("nStorno", value); }
        }

        public double fZusatzGewicht
        {
            get { return getDouble("fZusatzGewicht"); }
            set { set("fZusatzGewicht", value); }
        }

        /// <summary>Der Auftrag, von dem dieser abgesplittet wurde (0: keiner).</summary>
        public int kSplitBestellung
        {
            get { return getInt("kSplitBestellung"); }
            set { set("kSplitBestellung", value); }
        }

        public string cVersandlandISO
        {
            get { return get("cVersandlandISO", true); }
            set { set("cVersandlandISO", value); }
        }

        /// <summary>Die Umsatzsteuer-ID des Kunden.</summary>
        public string cUstId
        {
            get { return get("cUstId", true); }
            set { set("cUstId", value); }
        }

        public string cVersandlandWaehrung
        {
            get { return get("cVersandlandWaehrung", true); }
            set { set("cVersandlandWaehrung", value); }
        }

        public double fVersandlandWaehrungFaktor
        {
            get { return getDouble("fVersandlandWaehrungFaktor"); }
            set { set("fVersandlandWaehrungFaktor", value); }
        }

        /// <summary>Wann der Auftrag in der Wawi angelegt wurde.</summary>
        public DateTime dErstelltWawi
        {
            get { return GetDateTimeOrDefault("dErstelltWawi"); }
            set { set("dErstelltWawi", value); }
        }

        /// <summary>Die Rechnung des Auftrags wird außerhalb der Wawi erstellt (nIstExterneRechnung).</summary>
        public bool nIstExterneRechnung => getInt("nIstExterneRechnung") != 0;

        /// <summary>Die Zahlungsart des Auftrags (<see cref="kZahlungsArt"/>).</summary>
        public ixdaZa Zahlungsart => new ixdaZa(kZahlungsArt);

        /// <summary>Die Rechnungsadresse des Auftrags (kRechnungsAdresse), bei jedem Lesen geladen; gesetzt wird ihr Schlüssel.</summary>
        public cylatroRechnungsadresse RechnungsAdresse
        {
            get { return new cylatroRechnungsadresse(getInt("kRechnungsAdresse")); }
            set { set("kRechnungsAdresse", value.kRechnungsAdresse); }
        }
    }
}
