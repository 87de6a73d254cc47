namespace CYLATRO.Wawi.Marketplace.Scx.Logger.Core.Contracts.Domain.Services
{
    /// <summary>
    /// What an SCX log entry carries beside its text: the seller shop it concerns (SCX.tLogeintrag.kShop; 0 for the run).
    /// </summary>
    public class ScxExtendedLoggingInfo
    {
        public int ShopId { get; set; }
    }
}
