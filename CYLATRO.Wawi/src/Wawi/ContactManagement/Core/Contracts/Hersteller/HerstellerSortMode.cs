namespace CYLATRO.Wawi.ContactManagement.Core.Contracts.Hersteller
{
    /// <summary>
    /// How the manufacturers are ordered. No file names the modes or where the chosen one is kept: by name (the
    /// default) and by their sort numbers are chosen.
    /// </summary>
    public enum HerstellerSortMode
    {
        Name = 0,
        Sortiernummer = 1,
    }
}
