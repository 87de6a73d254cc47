namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tLiefArtikelPreis.
    /// </summary>
    public class cylatroLiefartikelpreisList : cylatroObjectList<cylatroLiefartikelpreis>
    {
    }
}
