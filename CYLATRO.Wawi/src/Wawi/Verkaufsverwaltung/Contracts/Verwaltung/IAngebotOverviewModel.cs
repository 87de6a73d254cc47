namespace CYLATRO.Wawi.Verkaufsverwaltung.Contracts.Verwaltung
{
    /// <summary>
    /// The sales window's overview of the offers, as 001's WPF host AngebotNeu shows it: its view model is the host's data
    /// context and content.
    /// </summary>
    public interface IAngebotOverviewModel
    {
        object ViewModel { get; }
    }
}
