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
    }
}
