namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tWarengruppe.
    /// </summary>
    public class cylatroWarengruppeList : cylatroObjectList<cylatroWarengruppe>
    {
    }
}
