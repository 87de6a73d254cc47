using prireTec.classes.Models.Shipping.Account;

namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Versanddienstleister-Konto aus tShipperAccount: der Zugang bei einem Versanddienstleister, mit dem Versandarten
    /// Etiketten erstellen, Sendungen verfolgen oder Retouren anmelden.
    /// </summary>
    public class cylatroShipperaccount : cylatroShipperaccountBase, IParcelOneData
    {
        public cylatroShipperaccount()
            : base("tShipperAccount", "kShipperAccount")
        {
        }

        public int kShipperAccount
        {
            get { return getInt("kShipperAccount"); }
            set { set("kShipperAccount", value); }
        }

        /// <summary>Der Name des Kontos in der Verwaltung.</summary>
        public string cName
        {
            get { return get("cName", true); }
            set { set("cName", value); }
        }

        public string cUserName
        {
            get { return get("cUserName", true); }
            set { set("cUserName", value); }
        }

        public string cPassword
        {
            get { return get("cPassword", true); }
            set { set("cPassword", value); }
        }

        public int kShippingServiceProvider
        {
            get { return getInt("kShippingServiceProvider"); }
            set { set("kShippingServiceProvider", value); }
        }

        public AccountType nAccountType
        {
            get { return (AccountType)getInt("nAccountType"); }
            set { set("nAccountType", (int)value); }
        }

        /// <summary>1, wenn das Konto ein Testzugang des Versanddienstleisters ist.</summary>
        public bool nTestAccount
        {
            get { return getInt("nTestAccount") == 1; }
            set { set("nTestAccount", value ? 1 : 0); }
        }

        /// <summary>Das OAuth-Token des Kontos (0: noch keines).</summary>
        public int kOAuthToken
        {
            get { return getInt("kOAuthToken"); }
            set { set("kOAuthToken", value); }
        }

        /// <summary>Der Versender eines ParcelOne-Kontos.</summary>
        public string cConsignerId
        {
            get { return get("cConsignerId", true); }
            set { set("cConsignerId", value); }
        }

        /// <summary>Der Mandant eines ParcelOne-Kontos.</summary>
        public string cMandatorId
        {
            get { return get("cMandatorId", true); }
            set { set("cMandatorId", value); }
        }

        public override string ToString()
        {
            return cName;
        }
    }
}
