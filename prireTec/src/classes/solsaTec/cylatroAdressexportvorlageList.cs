namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tAdressExportVorlage.
    /// </summary>
    public class cylatroAdressexportvorlageList : cylatroObjectList<cylatroAdressexportvorlage>
    {
    }
}
