using CYLATRO.Data.Contracts.Keys;
using prireTec.classes.Models.Shipping;
using prireTec.classes.solsaTec.Verkauf;

namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Was ein Versandetikett vom Paket braucht: die Kennungen des Versanddienstleisters, Auftrag, Firma und Lieferschein.
    /// </summary>
    public partial class cylatroVersand : IShippingVersandPaket
    {
        private cylatroLieferschein _oLieferschein;

        /// <summary>Die Sendung beim Versanddienstleister (bei Amazon die Shipment-ID).</summary>
        public string cShipmentId
        {
            get { return get("cShipmentId", true); }
            set { set("cShipmentId", value); }
        }

        /// <summary>Die Referenz der Sendung beim Versanddienstleister.</summary>
        public string cReference
        {
            get { return get("cReference", true); }
            set { set("cReference", value); }
        }

        public string cShipmentOrderId
        {
            get { return get("cShipmentOrderId", true); }
            set { set("cShipmentOrderId", value); }
        }

        /// <summary>Die Sendungsnummer des beigelegten Rücksendeetiketts.</summary>
        public string cEnclosedReturnIdentCode
        {
            get { return get("cEnclosedReturnIdentCode", true); }
            set { set("cEnclosedReturnIdentCode", value); }
        }

        /// <summary>1, wenn das Etikett über Amazon gekauft wurde.</summary>
        public int nViaAmazonMWS
        {
            get { return getInt("nViaAmazonMWS"); }
            set { set("nViaAmazonMWS", value); }
        }

        /// <summary>Die Kennung, mit der die Antworten des Versanddienstleisters zum Paket finden: sein Schlüssel.</summary>
        public string ReferenceId => kVersand.ToString();

        /// <summary>Die Schnittstelle der Versandart des Pakets.</summary>
        public cylatroVersandartBase.VersandSchnittstelle VersandSchnittstelle => Versandart.nVersandSchnittstelle;

        /// <summary>Ob der Auftrag des Pakets mit Premiumversand (bei Amazon: Prime) kam.</summary>
        public bool AmazonPrime => Auftrag.nPremiumVersand == 1;

        /// <summary>Ob das Paket als Prime-Versand über das Fulfillment-Netzwerk geht: keine Datei nennt, woran das zu sehen ist.</summary>
        public bool AmazonPrimeViaDraderio => false;

        /// <summary>Der Lieferschein des Pakets (aus kLieferschein), bis einer gesetzt wird.</summary>
        public cylatroLieferschein Lieferschein
        {
            get { return _oLieferschein ??= new cylatroLieferschein(kLieferschein); }
            set { _oLieferschein = value; }
        }

        /// <summary>Der Auftrag, dessen Lieferschein das Paket gehört (Verkauf.tAuftrag, derselbe Schlüssel wie tBestellung).</summary>
        public cylatroAuftrag Auftrag => new cylatroAuftrag(Lieferschein.kBestellung);

        public VerkaufAuftragKey AuftragKey => new VerkaufAuftragKey(Lieferschein.kBestellung);

        /// <summary>Die Firma des Auftrags.</summary>
        public int kFirma => Auftrag.kFirma;

        /// <summary>Der Name der Firma des Auftrags.</summary>
        public string CompanyName => new cylatroFirma(kFirma).cName;

        public string GetCylatroShippingHash(string configuration)
        {
            return Lieferschein.GetCylatroShippingHash(this, configuration);
        }
    }
}
