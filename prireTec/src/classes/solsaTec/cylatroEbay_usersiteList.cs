namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste der eBay-Seiten eines Kontos.
    /// </summary>
    public class cylatroEbay_usersiteList : cylatroObjectList<cylatroEbay_usersite>
    {
    }
}
