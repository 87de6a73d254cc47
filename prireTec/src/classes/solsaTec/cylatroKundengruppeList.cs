namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tKundenGruppe.
    /// </summary>
    public class cylatroKundengruppeList : cylatroObjectList<cylatroKundengruppe>
    {
    }
}
