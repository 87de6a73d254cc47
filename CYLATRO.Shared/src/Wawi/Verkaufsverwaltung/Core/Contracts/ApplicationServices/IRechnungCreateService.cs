namespace CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.ApplicationServices
{
    /// <summary>
    /// Creates invoices and invoice corrections (Rechnungskorrekturen) of the sales core.
    /// </summary>
    public interface IRechnungCreateService
    {
    }
}
