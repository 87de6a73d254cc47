namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tLiefArtikel.
    /// </summary>
    public class cylatroLiefartikelList : cylatroObjectList<cylatroLiefartikel>
    {
    }
}
