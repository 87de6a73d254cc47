/*
 * Anything that runs its validation asynchronously and returns a bool result.
 */
namespace CYLATRO.Wawi.Delivery.Contracts.ParameterValidator;

public interface IExecutableValidation
{
    Task<bool> ExecuteAsync(CancellationToken cancellationToken = default);
}
