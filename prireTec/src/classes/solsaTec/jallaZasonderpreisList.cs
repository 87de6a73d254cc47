namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tArtikelSonderpreis.
    /// </summary>
    public class jallaZasonderpreisList : cylatroObjectList<jallaZasonderpreis>
    {
    }
}
