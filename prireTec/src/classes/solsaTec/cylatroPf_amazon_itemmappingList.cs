namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus pf_amazon_ItemMapping.
    /// </summary>
    public class cylatroPf_amazon_itemmappingList : cylatroObjectList<cylatroPf_amazon_itemmapping>
    {
    }
}
