namespace prireTec.classes.solsaTec
{
    /// <summary>Eine Liste von Datensätzen aus tEigenschaftSprache.</summary>
    public class cylatroEigenschaftspracheList : cylatroObjectList<cylatroEigenschaftsprache>
    {
    }
}
