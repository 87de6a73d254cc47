namespace CYLATRO.Infrastructure.Navigation
{
    /// <summary>
    /// The history of a navigator.
    /// </summary>
    public interface INavigationJournal
    {
        bool CanGoBack { get; }

        bool CanGoForward { get; }

        void GoBack();

        void GoForward();
    }
}
