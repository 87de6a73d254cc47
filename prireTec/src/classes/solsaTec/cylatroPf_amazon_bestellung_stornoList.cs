namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus pf_amazon_bestellung_storno.
    /// </summary>
    public class cylatroPf_amazon_bestellung_stornoList : cylatroObjectList<cylatroPf_amazon_bestellung_storno>
    {
    }
}
