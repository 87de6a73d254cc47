namespace CYLATRO.Framework.EventBus.Server.Abstraction.Routing;

/// <summary>A parsed subscription filter.</summary>
public interface IFilterExpression
{
    string FilterString { get; }
}
