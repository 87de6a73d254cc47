using CloudNative.CloudEvents;

namespace CYLATRO.Framework.EventBus.Server.Abstraction.Routing;

/// <summary>Parses subscription filters and matches events against them.</summary>
public interface ISubscriptionFilterEngine
{
    IFilterExpression ParseFilter(string filterString);

    bool Matches(CloudEvent cloudEvent, IFilterExpression filter);

    bool IsValidFilter(string filterString);
}
