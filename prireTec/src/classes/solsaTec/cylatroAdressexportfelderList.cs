namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tAdressExportFelder.
    /// </summary>
    public class cylatroAdressexportfelderList : cylatroObjectList<cylatroAdressexportfelder>
    {
    }
}
