namespace CYLATRO.Wawi.Lieferavis.Contracts
{
    /// <summary>
    /// The window of a supplier order's delivery notices, opened on one notice.
    /// </summary>
    public interface IAvisOverviewViewModel
    {
        void Init(int kLieferantenBestellung, int kLieferavis);
    }
}
