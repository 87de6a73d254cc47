namespace CYLATRO.Database.Entities.Report
{
    /// <summary>
    /// What a template set shown to the user keeps for the database: its row and the row of its printers.
    /// </summary>
    public interface IVorlagensetEntities
    {
        VorlagensetEntity Vorlagenset { get; }

        VorlagensetEinstellungEntity Einstellung { get; }
    }
}
