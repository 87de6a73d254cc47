namespace CYLATRO.Core.Contracts.Context;

/// <summary>
/// The context (user, session) a delivery service call runs in; the services take it as an
/// optional parameter. No code here reads a member of it.
/// </summary>
public interface IApplicationContext
{
}
