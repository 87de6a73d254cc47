namespace CYLATRO.Wawi.Marktplatz.Verwaltung.UI.Contracts.Scx.ApplicationServices
{
    /// <summary>
    /// A list of the further sales channels (orders, updates to send, document uploads) in the marketplace window.
    /// </summary>
    public interface IMarktplatzverwaltungScxOverviewModel : IMarktplatzverwaltungOverviewModel
    {
    }
}
