namespace prireTec.classes.Models.Merkmale
{
    /// <summary>
    /// Eine Merkmalgruppe, nach der die Merkmalsuche filtert.
    /// </summary>
    public interface IMerkmalGruppe
    {
        string Name { get; }
    }
}
