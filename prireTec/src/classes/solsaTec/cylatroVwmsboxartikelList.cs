namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Zeilen der Sicht vWMSBoxArtikel.
    /// </summary>
    public class cylatroVwmsboxartikelList : cylatroObjectList<cylatroVwmsboxartikel>
    {
    }
}
