namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tKategorie.
    /// </summary>
    public class cylatroKategorieList : cylatroObjectList<cylatroKategorie>
    {
    }
}
