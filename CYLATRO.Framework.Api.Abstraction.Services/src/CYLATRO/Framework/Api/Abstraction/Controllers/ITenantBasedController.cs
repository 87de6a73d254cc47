namespace CYLATRO.Framework.Api.Abstraction.Controllers;

/// <summary>
/// Marks a controller whose data belongs to the tenant of the request.
/// </summary>
public interface ITenantBasedController
{
}
