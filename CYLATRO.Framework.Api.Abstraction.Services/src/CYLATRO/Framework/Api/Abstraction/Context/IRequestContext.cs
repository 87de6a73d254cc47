namespace CYLATRO.Framework.Api.Abstraction.Context;

/// <summary>
/// The context of the current API request.
/// </summary>
public interface IRequestContext
{
    /// <summary>
    /// Gets the services of the request.
    /// </summary>
    IServiceProvider RequestServices { get; }
}
