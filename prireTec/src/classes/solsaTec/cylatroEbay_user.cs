using System.Collections.Generic;
using System.Linq;

namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus ebay_user.
    /// </summary>
    public partial class cylatroEbay_user : cylatroObject
    {
        public cylatroEbay_user()
            : base("ebay_user", "kEbayUser")
        {
        }

        /// <summary>Lädt das eBay-Konto mit dem Schlüssel.</summary>
        public cylatroEbay_user(int kEbayUser)
            : this()
        {
            fillFromDB(kEbayUser);
        }

        public string Name
        {
            get { return get("Name", true); }
            set { set("Name", value); }
        }

        /// <summary>Der eBay-Benutzername des Kontos.</summary>
        public string cName
        {
            get { return get("cName", true); }
            set { set("cName", value); }
        }

        /// <summary>Die Anmeldung des Kontos beim eBay-Dienst.</summary>
        public string Login
        {
            get { return get("Login", true); }
            set { set("Login", value); }
        }

        /// <summary>Das Passwort des Kontos beim eBay-Dienst.</summary>
        public string Passwort
        {
            get { return get("Passwort", true); }
            set { set("Passwort", value); }
        }

        /// <summary>Der eBay-Marktplatz des Kontos.</summary>
        public int SiteId
        {
            get { return getInt("SiteId"); }
            set { set("SiteId", value); }
        }

        /// <summary>1: der Abgleich prüft die laufenden Angebote des Kontos auf Bestandsänderungen.</summary>
        public int nLagerbestaendeAendern
        {
            get { return getInt("nLagerbestaendeAendern"); }
            set { set("nLagerbestaendeAendern", value); }
        }

        /// <summary>
        /// Die eBay-Seiten, auf denen das Konto Angebote hat (die Seiten seiner Angebote in ebay_item), seine eigene
        /// Seite zuerst.
        /// </summary>
        public List<cylatroEbay_usersite> EbayUserSites
        {
            get
            {
                var oSites = new cylatroEbay_usersiteList();
                oSites.fillListFromDB(@"SELECT ebay_user.SiteId AS SiteID FROM dbo.ebay_user WHERE ebay_user.kEbayuser = @kEbayuser
                    UNION SELECT DISTINCT ebay_item.SiteID FROM dbo.ebay_item WHERE ebay_item.kEbayUser = @kEbayuser AND ebay_item.SiteID IS NOT NULL",
                    false, new pelriTix("@kEbayuser", kEbayuser));
                return oSites.lObject.OrderBy(oSite => oSite.SiteID == SiteId ? 0 : 1).ToList();
            }
        }

        public int kEbayuser
        {
            get { return getInt("kEbayuser"); }
            set { set("kEbayuser", value); }
        }

        /// <summary>Kleiner 1: ein GTC-Angebot ohne Bestand wird beendet.</summary>
        public int nOutOfStockControl
        {
            get { return getInt("nOutOfStockControl"); }
            set { set("nOutOfStockControl", value); }
        }

        /// <summary>Wann der eBay-Abgleich des Kontos zuletzt ganz durchlief.</summary>
        public System.DateTime dLetzerEbayAbgleich
        {
            get { return getDate("dLetzerEbayAbgleich"); }
            set { set("dLetzerEbayAbgleich", value); }
        }
    }
}
