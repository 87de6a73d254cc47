namespace prireTec.classes.solsaTec
{
    /// <summary>Eine Liste von Datensätzen aus tWarenLagerAusgang (in no file; see <see cref="cylatroWarenlagerausgang"/>).</summary>
    public class cylatroWarenlagerausgangList : cylatroObjectList<cylatroWarenlagerausgang>
    {
    }
}
