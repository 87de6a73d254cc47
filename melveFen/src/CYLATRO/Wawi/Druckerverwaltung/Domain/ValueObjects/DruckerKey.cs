namespace CYLATRO.Wawi.Druckerverwaltung.Domain.ValueObjects
{
    /// <summary>
    /// A printer by its name, as printer settings store it.
    /// </summary>
    public class DruckerKey
    {
        public DruckerKey(string druckerName)
        {
            DruckerName = druckerName;
        }

        public string DruckerName { get; }
    }
}
