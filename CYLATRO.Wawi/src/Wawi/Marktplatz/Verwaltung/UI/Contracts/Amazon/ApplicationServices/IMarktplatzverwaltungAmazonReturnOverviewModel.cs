namespace CYLATRO.Wawi.Marktplatz.Verwaltung.UI.Contracts.Amazon.ApplicationServices
{
    /// <summary>
    /// The Amazon returns list of the marketplace window.
    /// </summary>
    public interface IMarktplatzverwaltungAmazonReturnOverviewModel : IMarktplatzverwaltungOverviewModel
    {
    }
}
