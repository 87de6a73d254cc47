namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus ebay_user.
    /// </summary>
    public class cylatroEbay_userList : cylatroObjectList<cylatroEbay_user>
    {
    }
}
