namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tArtikel.
    /// </summary>
    public class jallaZaList : cylatroObjectList<jallaZa>
    {
    }
}
