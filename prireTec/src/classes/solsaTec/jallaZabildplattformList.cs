namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tArtikelbildPlattform.
    /// </summary>
    public class jallaZabildplattformList : cylatroObjectList<jallaZabildplattform>
    {
    }
}
