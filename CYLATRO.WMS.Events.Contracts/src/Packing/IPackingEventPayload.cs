using static CYLATRO.WMS.Events.Contracts.TopicSegments;

namespace CYLATRO.WMS.Events.Contracts.Packing;

/// <summary>Marker interface for all Packing-domain payloads.</summary>
public interface IPackingEventPayload : IWmsEventPayload
{
    /// <summary>
    /// Packing payloads get their domain from here and do not declare one.
    /// </summary>
    static TopicDomain IWmsEventPayload.Domain => Domains.Packing;
}
