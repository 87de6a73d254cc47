namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tPlattform.
    /// </summary>
    public class cylatroPlattformList : cylatroObjectList<cylatroPlattform>
    {
    }
}
