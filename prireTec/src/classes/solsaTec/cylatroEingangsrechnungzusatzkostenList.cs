namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tEingangsrechnungZusatzkosten.
    /// </summary>
    public class cylatroEingangsrechnungzusatzkostenList : cylatroObjectList<cylatroEingangsrechnungzusatzkosten>
    {
    }
}
