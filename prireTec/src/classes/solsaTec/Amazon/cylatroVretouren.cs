using System;

namespace prireTec.classes.solsaTec.Amazon
{
    /// <summary>
    /// Eine Zeile aus Amazon.vRetouren: eine Amazon-Retourenposition mit dem Auftrag, zu dem sie gehört.
    /// </summary>
    public partial class cylatroVretouren : cylatroObject
    {
        public cylatroVretouren()
            : base("Amazon.vRetouren", "kAmazonRetourPos")
        {
        }

        public int kAmazonRetourPos
        {
            get { return getInt("kAmazonRetourPos"); }
            set { set("kAmazonRetourPos", value); }
        }

        public int kBestellung
        {
            get { return getInt("kBestellung"); }
            set { set("kBestellung", value); }
        }

        /// <summary>Die Amazon-Bestellung der Retoure (pf_amazon_bestellung.kAmazonBestellung).</summary>
        public int kAmazonBestellung
        {
            get { return getInt("kAmazonBestellung"); }
            set { set("kAmazonBestellung", value); }
        }

        /// <summary>Die Zahlungsart, die der Benutzer für die Gutschriften der Retoure gewählt hat.</summary>
        public int kZahlungsart
        {
            get { return getInt("kZahlungsart"); }
            set { set("kZahlungsart", value); }
        }

        /// <summary>Der Fulfillment-Status der Retoure (als Zahl).</summary>
        public int nFulfillmentStatus
        {
            get { return getInt("nFulfillmentStatus"); }
            set { set("nFulfillmentStatus", value); }
        }

        public int kBenutzer
        {
            get { return getInt("kBenutzer"); }
            set { set("kBenutzer", value); }
        }

        /// <summary>Die Amazon-Bestellnummer der Retoure.</summary>
        public string cOrderId
        {
            get { return get("cOrderId", true); }
            set { set("cOrderId", value); }
        }

        /// <summary>Die SKU des zurückgegebenen Artikels bei Amazon.</summary>
        public string cSellerSKU
        {
            get { return get("cSellerSKU", true); }
            set { set("cSellerSKU", value); }
        }

        public int nMenge
        {
            get { return getInt("nMenge"); }
            set { set("nMenge", value); }
        }

        /// <summary>0, solange die Retoure keine Gutschrift hat; 1, wenn sie erstellt ist (wie die FBA-Rechnungskorrektur sie setzt).</summary>
        public int nGutschriftStatus
        {
            get { return getInt("nGutschriftStatus"); }
            set { set("nGutschriftStatus", value); }
        }

        /// <summary>Die Auftragsnummer des Auftrags der Retoure.</summary>
        public string cAuftragsNr
        {
            get { return get("cAuftragsNr", true); }
            set { set("cAuftragsNr", value); }
        }

        public string cArtikelname
        {
            get { return get("cArtikelname", true); }
            set { set("cArtikelname", value); }
        }

        /// <summary>Der Marktplatz der Bestellung.</summary>
        public string cMarktplatz
        {
            get { return get("cMarktplatz", true); }
            set { set("cMarktplatz", value); }
        }

        public string cASIN
        {
            get { return get("cASIN", true); }
            set { set("cASIN", value); }
        }

        public string cFulfillmentCenter
        {
            get { return get("cFulfillmentCenter", true); }
            set { set("cFulfillmentCenter", value); }
        }

        /// <summary>Der Zustand des Artikels, wie Amazon ihn meldet.</summary>
        public string cArtikelzustand
        {
            get { return get("cArtikelzustand", true); }
            set { set("cArtikelzustand", value); }
        }

        /// <summary>Der Rückgabegrund, wie Amazon ihn meldet.</summary>
        public string cRueckgabegrund
        {
            get { return get("cRueckgabegrund", true); }
            set { set("cRueckgabegrund", value); }
        }

        /// <summary>Wann die Retoure eingelesen wurde.</summary>
        public DateTime dEingelesen
        {
            get { return getDate("dEingelesen"); }
            set { set("dEingelesen", value); }
        }

        /// <summary>Der Name des Benutzers, der die Retoure bearbeitet hat.</summary>
        public string cUser
        {
            get { return get("cUser", true); }
            set { set("cUser", value); }
        }

        /// <summary>Die SKU des Artikels beim Fremdanbieter.</summary>
        public string cFremdSKU
        {
            get { return get("cFremdSKU", true); }
            set { set("cFremdSKU", value); }
        }

        /// <summary>Wann der Kunde den Artikel zurückgegeben hat.</summary>
        public DateTime dRetourzeit
        {
            get { return getDate("dRetourzeit"); }
            set { set("dRetourzeit", value); }
        }

        /// <summary>Der Status der Retoure, wie Amazon ihn meldet.</summary>
        public string cStatus
        {
            get { return get("cStatus", true); }
            set { set("cStatus", value); }
        }

        /// <summary>Der Bearbeitungsstand der Retoure in der Wawi (cylatroPf_amazon_retourposBase.Status).</summary>
        public int nStatus
        {
            get { return getInt("nStatus"); }
            set { set("nStatus", value); }
        }

        /// <summary>Das Versanddatum der Bestellung, als Text.</summary>
        public string cVersanddatum
        {
            get { return get("cVersanddatum", true); }
            set { set("cVersanddatum", value); }
        }

        public string cKundenName
        {
            get { return get("cKundenName", true); }
            set { set("cKundenName", value); }
        }

        /// <summary>Die Nummer der Gutschrift der Retoure, falls es eine gibt.</summary>
        public string cGutschriftNr
        {
            get { return get("cGutschriftNr", true); }
            set { set("cGutschriftNr", value); }
        }

        /// <summary>Die Lizenznummer (LPN) des zurückgegebenen Artikels.</summary>
        public string cLPN
        {
            get { return get("cLPN", true); }
            set { set("cLPN", value); }
        }

        /// <summary>Der Wert der schon vorhandenen Gutschriften der Retoure.</summary>
        public double fGutschriftswert
        {
            get { return getDouble("fGutschriftswert"); }
            set { set("fGutschriftswert", value); }
        }
    }
}
