namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tPicklisteVorlage.
    /// </summary>
    public class cylatroPicklistevorlageList : cylatroObjectList<cylatroPicklistevorlage>
    {
    }
}
