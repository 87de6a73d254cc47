namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus pf_amazon_bestellungpos.
    /// </summary>
    public class cylatroPf_amazon_bestellungposList : cylatroObjectList<cylatroPf_amazon_bestellungpos>
    {
    }
}
