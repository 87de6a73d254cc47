namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus ebay_shippingprofiles.
    /// </summary>
    public class cylatroEbay_shippingprofilesList : cylatroObjectList<cylatroEbay_shippingprofiles>
    {
    }
}
