namespace prireTec.classes.Models.Shipping.Configuration.Interfaces.Shared
{
    /// <summary>
    /// Die Nummer der Ausfuhranmeldung (MRN) auf den Exportdokumenten.
    /// </summary>
    public interface IExportMrnProperties
    {
        string MrnNumber { get; set; }
    }
}
