/*
 * Loads lists of ebay_user rows. getAllObjectsSortedByName fills the current instance ordered by
 * Name. The three static finders each create a new list, fill it and return it.
 */
namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus ebay_user.
    /// </summary>
    public class cylatroEbay_userList : cylatroObjectList<cylatroEbay_user>
    {

        public void getAllObjectsSortedByName()
        {
            fillListFromDB("SELECT * FROM ebay_user ORDER BY Name", true);
        }

        /// <summary>Die eBay-Konten der Firma.</summary>
        public static cylatroEbay_userList FindByFirma(cylatroFirma oFirma)
        {
            var lUser = new cylatroEbay_userList();
            // Only oFirma.kFirma is read, so oFirma must not be null. There is no ORDER BY, so
            // rows come in whatever order the database returns.
            lUser.fillListFromDB("SELECT * FROM ebay_user WHERE kFirma = @kFirma", true, new pelriTix("@kFirma", oFirma.kFirma));
            return lUser;
        }

        /// <summary>Alle eBay-Konten.</summary>
        public static cylatroEbay_userList FindAll()
        {
            var lUser = new cylatroEbay_userList();
            lUser.fillListFromDB("SELECT * FROM ebay_user ORDER BY kEbayUser", true);
            return lUser;
        }

        /// <summary>Die ersten <paramref name="nAnzahl"/> eBay-Konten.</summary>
        public static cylatroEbay_userList FindFirst(int nAnzahl)
        {
            var lUser = new cylatroEbay_userList();
            // The parentheses let TOP take a parameter. Ordering by kEbayUser returns the same
            // accounts for the same n while the table is unchanged. A value of 0 returns no rows.
            lUser.fillListFromDB("SELECT TOP (@nAnzahl) * FROM ebay_user ORDER BY kEbayUser", true, new pelriTix("@nAnzahl", nAnzahl));
            return lUser;
        }
    }
}
