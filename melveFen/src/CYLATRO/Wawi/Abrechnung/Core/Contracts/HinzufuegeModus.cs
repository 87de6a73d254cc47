namespace CYLATRO.Wawi.Abrechnung.Core.Contracts
{
    /// <summary>
    /// How a billing object's price comes about: from its free position (automatic) or from the articles added to it.
    /// </summary>
    public enum HinzufuegeModus
    {
        automatisch,
        artikel
    }
}
