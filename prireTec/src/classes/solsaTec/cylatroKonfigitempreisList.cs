namespace prireTec.classes.solsaTec
{
    /// <summary>Eine Liste von Datensätzen aus tkonfigitempreis (in no file; see <see cref="cylatroKonfigitempreis"/>).</summary>
    public class cylatroKonfigitempreisList : cylatroObjectList<cylatroKonfigitempreis>
    {
    }
}
