namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Abrechnungen aus pf_amazon_settlement, wie Amazon sie als JSON-Liste schickt.
    /// </summary>
    public class cylatroPf_amazon_settlementList : cylatroObjectList<cylatroPf_amazon_settlement>
    {
    }
}
