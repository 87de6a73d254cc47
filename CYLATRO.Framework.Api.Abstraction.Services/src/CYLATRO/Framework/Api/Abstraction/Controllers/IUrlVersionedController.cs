namespace CYLATRO.Framework.Api.Abstraction.Controllers;

/// <summary>
/// Marks a controller whose version is part of its URL.
/// </summary>
public interface IUrlVersionedController
{
}
