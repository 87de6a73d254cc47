namespace CYLATRO.Framework.Api.Abstraction.Controllers;

/// <summary>
/// Marks a controller of the public API.
/// </summary>
public interface IApiController
{
}
