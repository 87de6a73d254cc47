namespace prireTec.classes.Models.Shipping.Configuration.Interfaces.Shared
{
    /// <summary>
    /// Die Beschreibung der Art der Ausfuhr in den Exportdokumenten.
    /// </summary>
    public interface IExportTypeDescriptionProperties
    {
        string ExportTypeDescription { get; set; }
    }
}
