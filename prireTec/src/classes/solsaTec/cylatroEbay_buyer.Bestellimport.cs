namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Der Käufer, wie der Bestellimport des eBay-Abgleichs ihn aus einer eBay-Bestellung schreibt: eBays Kennung (EIASToken), Land und
    /// eBay-Seite, Land, Bundesland und Telefon der Lieferadresse (SA_); die Spalten nennt der Bestellimport.
    /// </summary>
    public partial class cylatroEbay_buyer
    {
        public string EIASToken
        {
            get { return get("EIASToken", true); }
            set { set("EIASToken", value); }
        }

        public string Country
        {
            get { return get("Country", true); }
            set { set("Country", value); }
        }

        public string Site
        {
            get { return get("Site", true); }
            set { set("Site", value); }
        }

        public string SA_Country
        {
            get { return get("SA_Country", true); }
            set { set("SA_Country", value); }
        }

        public string SA_StateOrProvince
        {
            get { return get("SA_StateOrProvince", true); }
            set { set("SA_StateOrProvince", value); }
        }

        public string SA_Phone
        {
            get { return get("SA_Phone", true); }
            set { set("SA_Phone", value); }
        }
    }
}
