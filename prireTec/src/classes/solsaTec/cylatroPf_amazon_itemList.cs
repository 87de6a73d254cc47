namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus pf_amazon_Item.
    /// </summary>
    public class cylatroPf_amazon_itemList : cylatroObjectList<cylatroPf_amazon_item>
    {
    }
}
