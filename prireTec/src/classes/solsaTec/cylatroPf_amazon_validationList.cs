namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Prüfungen der Felder der Amazon-XML-Feeds.
    /// </summary>
    public class cylatroPf_amazon_validationList : cylatroObjectList<cylatroPf_amazon_validation>
    {
    }
}
