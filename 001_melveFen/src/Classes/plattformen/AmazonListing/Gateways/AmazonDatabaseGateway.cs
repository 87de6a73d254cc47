using prireTec;
using prireTec.classes.Interfaces;
using prireTec.classes.solsaTec;

namespace melveFen.Classes.plattformen.AmazonListing.Gateways
{
    /// <summary>
    /// The listing's reads of accounts and articles. Of IAmazonDatabaseGateway it holds what the listing's executers call.
    /// </summary>
    public class AmazonDatabaseGateway
    {
        /// <summary>
        /// True where no Amazon account (pf_user) is active.
        /// </summary>
        public bool HasNoAmazonAccount()
        {
            return DB.getScalar<int>("SELECT COUNT(*) FROM pf_user WHERE nAktiv = 1") == 0;
        }

        public IJallaZa GetArtikel(int artikelKey)
        {
            return new jallaZa(artikelKey);
        }

        public string GetArtikelnameForPlattform(int artikelKey, int plattformKey)
        {
            return GetBeschreibung("cName", artikelKey, plattformKey);
        }

        public string GetArtikeldescriptionForPlattform(int artikelKey, int plattformKey)
        {
            return GetBeschreibung("cBeschreibung", artikelKey, plattformKey);
        }

        /// <summary>
        /// The article's text in the standard language for the marketplace, else the Wawi's own (platform 1), as the list
        /// of the self-made listings reads it.
        /// </summary>
        private static string GetBeschreibung(string spalte, int artikelKey, int plattformKey)
        {
            return DB.getScalar("SELECT TOP 1 tArtikelBeschreibung." + spalte + " FROM tArtikelBeschreibung " +
                                "JOIN tSpracheUsed ON tSpracheUsed.kSprache = tArtikelBeschreibung.kSprache AND tSpracheUsed.nStandard = 1 " +
                                "WHERE tArtikelBeschreibung.kArtikel = @kArtikel AND tArtikelBeschreibung.kPlattform IN (1, @kPlattform) " +
                                "ORDER BY CASE WHEN tArtikelBeschreibung.kPlattform = @kPlattform THEN 0 ELSE 1 END",
                                new pelriTix("@kArtikel", artikelKey), new pelriTix("@kPlattform", plattformKey));
        }

        /// <summary>
        /// The account's items waiting to be sent on the marketplace (status one), at most max entries, oldest first.
        /// </summary>
        public System.Collections.Generic.List<ArtikelForAmazon> GetArtikelWithStatusOne(int plattfomKey, int kUser, int max)
        {
            var artikel = new System.Collections.Generic.List<ArtikelForAmazon>();
            foreach (System.Data.DataRow row in DB.getDataRows("SELECT TOP (@nMax) kItem, kArtikel, kUser, kGroup FROM pf_amazon_Item " +
                                                               "WHERE kPlattform = @kPlattform AND kUser = @kUser AND nStatus = @nStatus ORDER BY kItem",
                                                               new pelriTix("@nMax", max), new pelriTix("@kPlattform", plattfomKey), new pelriTix("@kUser", kUser),
                                                               new pelriTix("@nStatus", (short)cylatroPf_amazon_itemBase.Datentypname.TYPE_ANGEBOTE)).Rows)
            {
                artikel.Add(new ArtikelForAmazon
                {
                    ArtikelKey = System.Convert.ToInt32(row["kArtikel"]),
                    ItemKey = System.Convert.ToInt32(row["kItem"]),
                    UserKey = System.Convert.ToInt32(row["kUser"]),
                    GroupKey = System.Convert.ToInt32(row["kGroup"])
                });
            }
            return artikel;
        }
    }
}
