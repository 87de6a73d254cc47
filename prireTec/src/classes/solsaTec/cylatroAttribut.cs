namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tAttribut.
    /// </summary>
    public partial class cylatroAttribut : cylatroAttributBase
    {
    }
}
