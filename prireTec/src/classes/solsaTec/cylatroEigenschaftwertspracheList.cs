namespace prireTec.classes.solsaTec
{
    /// <summary>Eine Liste von Datensätzen aus tEigenschaftWertSprache.</summary>
    public class cylatroEigenschaftwertspracheList : cylatroObjectList<cylatroEigenschaftwertsprache>
    {
    }
}
