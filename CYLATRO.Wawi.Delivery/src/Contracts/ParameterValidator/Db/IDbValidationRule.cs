/*
 * One database validation rule: ThrowOnError chains an exception type, and AssignRepo hands it the
 * repository to check against.
 */
using CYLATRO.Wawi.Delivery.Contracts.Persistence;

namespace CYLATRO.Wawi.Delivery.Contracts.ParameterValidator.Db;

public interface IDbValidationRule<in TRepo> : IExecutableValidation
    where TRepo : ISharedConnectionRepository
{
    IDbValidationRule<TRepo> ThrowOnError<TEx>();

    void AssignRepo(TRepo repository);
}
