namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Knoten eines Amazon-Kategoriebaums.
    /// </summary>
    public class cylatroPf_amazon_xml_katList : cylatroObjectList<cylatroPf_amazon_xml_kat>
    {
    }
}
