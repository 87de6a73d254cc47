namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tKategorieSprache.
    /// </summary>
    public class cylatroKategoriespracheList : cylatroObjectList<cylatroKategoriesprache>
    {
    }
}
