namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Einträge aus pf_amazon_settlementpos, wie Amazon sie als JSON-Liste schickt.
    /// </summary>
    public class cylatroPf_amazon_settlementposList : cylatroObjectList<cylatroPf_amazon_settlementpos>
    {
    }
}
