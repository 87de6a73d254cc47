using System;

namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Die Spalten von pf_amazon_bestellungpos, die die Übernahme einer Amazon-Bestellung als Auftrag liest: die Namen, die sie nennt.
    /// </summary>
    public partial class cylatroPf_amazon_bestellungpos
    {
        /// <summary>Die SKU der Position.</summary>
        public string cArtNr
        {
            get { return get("cArtNr", true); }
            set { set("cArtNr", value); }
        }

        public string cName
        {
            get { return get("cName", true); }
            set { set("cName", value); }
        }

        public int nQuantityPurchased
        {
            get { return getInt("nQuantityPurchased"); }
            set { set("nQuantityPurchased", value); }
        }

        /// <summary>Der Bruttobetrag der Position (alle Stück).</summary>
        public double fItemPrice
        {
            get { return getDouble("fItemPrice"); }
            set { set("fItemPrice", value); }
        }

        /// <summary>Die Steuer, die Amazon auf die Position berechnet (fItemTax; größer 0: Amazon stellt die Rechnung).</summary>
        public double fItemTax
        {
            get { return getDouble("fItemTax"); }
            set { set("fItemTax", value); }
        }

        /// <summary>Das Lieferland der Position (cShipCountry), aus dem die Übernahme das Lieferland des Auftrags nimmt.</summary>
        public string cShipCountry
        {
            get { return get("cShipCountry", true); }
            set { set("cShipCountry", value); }
        }

        public int nGeschenk
        {
            get { return getInt("nGeschenk"); }
            set { set("nGeschenk", value); }
        }

        public double fGeschenkverpackungKosten
        {
            get { return getDouble("fGeschenkverpackungKosten"); }
            set { set("fGeschenkverpackungKosten", value); }
        }

        public string cGeschenkverpackungTyp
        {
            get { return get("cGeschenkverpackungTyp", true); }
            set { set("cGeschenkverpackungTyp", value); }
        }

        public string cGrusstext
        {
            get { return get("cGrusstext", true); }
            set { set("cGrusstext", value); }
        }

        public string cCarrier
        {
            get { return get("cCarrier", true); }
            set { set("cCarrier", value); }
        }

        public string cTrackingNumber
        {
            get { return get("cTrackingNumber", true); }
            set { set("cTrackingNumber", value); }
        }
    }
}
