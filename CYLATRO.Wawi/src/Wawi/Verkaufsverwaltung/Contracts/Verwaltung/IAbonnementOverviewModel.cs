namespace CYLATRO.Wawi.Verkaufsverwaltung.Contracts.Verwaltung
{
    /// <summary>
    /// The sales window's overview of the subscriptions, as 001's WPF host AbonnementNeu shows it: its view model is the host's data
    /// context and content.
    /// </summary>
    public interface IAbonnementOverviewModel
    {
        object ViewModel { get; }
    }
}
