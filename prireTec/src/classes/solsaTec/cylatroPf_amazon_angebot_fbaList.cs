namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus pf_amazon_angebot_fba.
    /// </summary>
    public class cylatroPf_amazon_angebot_fbaList : cylatroObjectList<cylatroPf_amazon_angebot_fba>
    {
    }
}
