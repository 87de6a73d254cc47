namespace CYLATRO.Wawi.Marktplatz.Verwaltung.UI.Contracts.Amazon.ApplicationServices
{
    /// <summary>
    /// Creates the models of the marketplace window's Amazon lists that are shown as WPF views (the window resolves it
    /// once and hands each model to its list control).
    /// </summary>
    public interface IMarktplatzverwaltungAmazonOverviewService
    {
        /// <summary>The Amazon listings (the three listing nodes).</summary>
        IMarktplatzverwaltungAmazonListerOverviewModel CreateListerOverviewModel();

        /// <summary>The Amazon returns.</summary>
        IMarktplatzverwaltungAmazonReturnOverviewModel CreateReturnOverviewModel();

        /// <summary>The Amazon cancellation requests.</summary>
        IMarktplatzverwaltungOverviewModel CreateStornoAnfrageOverviewModel();
    }
}
