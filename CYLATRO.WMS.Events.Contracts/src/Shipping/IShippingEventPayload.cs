using static CYLATRO.WMS.Events.Contracts.TopicSegments;

namespace CYLATRO.WMS.Events.Contracts.Shipping;

/// <summary>Marker interface for all Shipping-domain payloads.</summary>
public interface IShippingEventPayload : IWmsEventPayload
{
    /// <summary>
    /// Shipping payloads get their domain from here and do not declare one.
    /// </summary>
    static TopicDomain IWmsEventPayload.Domain => Domains.Shipping;
}
