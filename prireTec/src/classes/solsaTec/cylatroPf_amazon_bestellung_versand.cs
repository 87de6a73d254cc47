namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus pf_amazon_bestellung_versand: der Versand einer Amazon-Bestellposition (Menge, Versanddatum,
    /// Versender, Sendungsnummer, Absenderadresse), den der Abgleich als Versandbestätigung an Amazon sendet.
    /// </summary>
    public partial class cylatroPf_amazon_bestellung_versand : cylatroObject
    {
        public cylatroPf_amazon_bestellung_versand()
            : base("pf_amazon_bestellung_versand", "kAmazonBestellungVersand")
        {
        }

        /// <summary>
        /// Der Versand einer Menge der Amazon-Position eines Auftrags mit dem Paket des Lieferscheins, wie der Versandinfo-Sender
        /// (LieferscheinVersandinfoSenden) ihn anlegt: Versender und Sendungsnummer des Pakets, sein Datum als Versanddatum; ohne
        /// Versendercode keine Sendungsnummer, ein Name nur mit dem Code "Other".
        /// </summary>
        public cylatroPf_amazon_bestellung_versand(cylatroLieferschein oLieferschein, cylatroBestellpos oBestellpos, cylatroVersand oVersand, int nAnzahl)
            : this()
        {
            kAmazonBestellungPos = oBestellpos.kAmazonBestellungPos;
            SetzeVersand(oLieferschein, oVersand, nAnzahl);
        }

        /// <summary>
        /// Der Versand einer Menge der Amazon-Position einer Auftragsposition mit dem Paket des Lieferscheins am Versanddatum, wie
        /// die Amazon-Bestellübernahme ihn für einen neuen Lieferschein anlegt; sonst wie der Versand einer Bestellposition.
        /// </summary>
        public cylatroPf_amazon_bestellung_versand(cylatroLieferschein oLieferschein, Verkauf.cylatroAuftragposition oAuftragsposition, cylatroVersand oVersand,
            int nAnzahl, System.DateTime dShipDate)
            : this()
        {
            kAmazonBestellungPos = oAuftragsposition.kAmazonBestellungPos ?? 0;
            SetzeVersand(oLieferschein, oVersand, nAnzahl);
            set("dShipDate", dShipDate);
        }

        private void SetzeVersand(cylatroLieferschein oLieferschein, cylatroVersand oVersand, int nAnzahl)
        {
            kLieferschein = oLieferschein.kLieferschein;
            kBenutzer = DB.kAngemeldeterBenutzer;
            if (oVersand.kLogistik > 0)
            {
                var oLogistik = new cylatroLogistik();
                oLogistik.fillFromDB(oVersand.kLogistik);
                cCarrierCode = oLogistik.cAmazonCC;
                cCarrierName = oLogistik.cName;
            }
            cTrackingNumber = oVersand.cIdentCode;
            set("dShipDate", oVersand.dErstellt);
            nQuantity = nAnzahl;

            if (cCarrierCode.Length < 1)
                cTrackingNumber = "";
            if (cCarrierCode != "Other")
                cCarrierName = "";
            if (cCarrierName.Length > 0)
                cCarrierCode = "Other";
        }

        /// <summary>Die versandte Amazon-Bestellposition.</summary>
        public int kAmazonBestellungPos
        {
            get { return getInt("kAmazonBestellungPos"); }
            set { set("kAmazonBestellungPos", value); }
        }

        /// <summary>Der Lieferschein des Versands.</summary>
        public int kLieferschein
        {
            get { return getInt("kLieferschein"); }
            set { set("kLieferschein", value); }
        }

        /// <summary>Der Benutzer, der den Versand bucht.</summary>
        public int kBenutzer
        {
            get { return getInt("kBenutzer"); }
            set { set("kBenutzer", value); }
        }

        /// <summary>Der Versendercode für Amazon ("Other": der Name steht in cCarrierName).</summary>
        public string cCarrierCode
        {
            get { return get("cCarrierCode", true); }
            set { set("cCarrierCode", value); }
        }

        /// <summary>Der Name des Versenders, wenn der Code "Other" ist.</summary>
        public string cCarrierName
        {
            get { return get("cCarrierName", true); }
            set { set("cCarrierName", value); }
        }

        /// <summary>Die Sendungsnummer.</summary>
        public string cTrackingNumber
        {
            get { return get("cTrackingNumber", true); }
            set { set("cTrackingNumber", value); }
        }

        /// <summary>Die versandte Menge.</summary>
        public int nQuantity
        {
            get { return getInt("nQuantity"); }
            set { set("nQuantity", value); }
        }
    }
}
