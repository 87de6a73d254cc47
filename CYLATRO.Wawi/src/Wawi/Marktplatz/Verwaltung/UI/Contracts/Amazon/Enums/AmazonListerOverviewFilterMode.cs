namespace CYLATRO.Wawi.Marktplatz.Verwaltung.UI.Contracts.Amazon.Enums
{
    /// <summary>
    /// Which listings the Amazon listings list shows: its node (all), the running offers or the offers still to be listed.
    /// </summary>
    public enum AmazonListerOverviewFilterMode
    {
        Default,
        ActiveOffers,
        PendingOffers
    }
}
