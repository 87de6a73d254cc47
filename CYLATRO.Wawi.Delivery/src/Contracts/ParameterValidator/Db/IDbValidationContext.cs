/*
 * Database-backed validation context: RuleFor registers a check that gets the repository, the
 * value and a cancellation token; the context is also executable and disposable.
 */
using CYLATRO.Wawi.Delivery.Contracts.Persistence;

namespace CYLATRO.Wawi.Delivery.Contracts.ParameterValidator.Db;

public interface IDbValidationContext<TRepo> : IExecutableValidation, IDisposable
    where TRepo : ISharedConnectionRepository
{
    Task InitializeAsync(CancellationToken cancellationToken = default);

    IDbValidationRule<TRepo> RuleFor<T>(
        T value,
        Func<TRepo, T, CancellationToken, Task<bool>> validationFunc);
}
