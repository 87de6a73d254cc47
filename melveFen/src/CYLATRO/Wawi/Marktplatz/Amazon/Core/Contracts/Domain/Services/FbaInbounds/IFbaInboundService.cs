using CYLATRO.Data.Contracts.Keys;

namespace CYLATRO.Wawi.Marktplatz.Amazon.Core.Contracts.Domain.Services.FbaInbounds
{
    /// <summary>
    /// The stock transfers announced to Amazon FBA as inbound shipments.
    /// </summary>
    public interface IFbaInboundService
    {
        IFbaInboundSyncService FbaInboundSyncService { get; }

        /// <summary>Whether the transfer has an FBA inbound.</summary>
        bool FbaInboundExists(UmlagerungKey umlagerungKey);

        /// <summary>The transfer's FBA inbound; null where it has none.</summary>
        FbaInboundData FindInboundDataByUmlagerungKey(UmlagerungKey umlagerungKey);
    }
}
