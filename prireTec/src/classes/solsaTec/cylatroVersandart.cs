namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tVersandArt.
    /// </summary>
    public partial class cylatroVersandart : cylatroVersandartBase
    {
        public int nEigeneVersandart
        {
            get { return getInt("nEigeneVersandart"); }
            set { set("nEigeneVersandart", value); }
        }

        /// <summary>Der Versanddienstleister, über dessen Schnittstelle die Versandart läuft (Typ des Anbieters).</summary>
        public int kShippingServiceProviderType
        {
            get { return getInt("kShippingServiceProviderType"); }
            set { set("kShippingServiceProviderType", value); }
        }

        /// <summary>Der Versanddienstleister der Versandart (aus kShippingServiceProviderType).</summary>
        public Shipping.cylatroShippingserviceprovider ShippingServiceProviderType
        {
            get
            {
                var oAnbieter = new Shipping.cylatroShippingserviceprovider();
                oAnbieter.fillFromDB(kShippingServiceProviderType);
                return oAnbieter;
            }
        }

        /// <summary>
        /// Prüft eine eingegebene Tracking-ID: sie muss dem Muster der Versandart (cTrackingIDRegex; leer: jedes) ganz entsprechen;
        /// übernommen wird ihr Ausschnitt von Zeichen nTrackingIDVon bis nTrackingIDBis (ab 1 gezählt; 0: vom Anfang, bis zum Ende).
        /// Falsch bei leerer Eingabe, einem anderen Muster oder einem Ausschnitt außerhalb der Eingabe; dann ist
        /// <paramref name="cTrackingId"/> leer.
        /// </summary>
        public bool CheckAndEditTrackingId(string cEingabe, out string cTrackingId)
        {
            cTrackingId = "";
            string cWert = (cEingabe ?? "").Trim();
            if (cWert.Length == 0)
                return false;
            if (!string.IsNullOrEmpty(cTrackingIDRegex) && !System.Text.RegularExpressions.Regex.IsMatch(cWert, "^(?:" + cTrackingIDRegex + ")$"))
                return false;
            int nVon = nTrackingIDVon > 0 ? nTrackingIDVon : 1;
            int nBis = nTrackingIDBis > 0 ? nTrackingIDBis : cWert.Length;
            if (nVon > nBis || nBis > cWert.Length)
                return false;
            cTrackingId = cWert.Substring(nVon - 1, nBis - nVon + 1);
            return true;
        }
    }
}
