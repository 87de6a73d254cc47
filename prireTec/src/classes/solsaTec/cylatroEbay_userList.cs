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
            lUser.fillListFromDB("SELECT * FROM ebay_user WHERE kFirma = @kFirma", true, new pelriTix("@kFirma", oFirma.kFirma));
            return lUser;
        }
    }
}
