using System.Linq.Expressions;

namespace CYLATRO.Wawi.Delivery.Contracts.ParameterValidator;

/// <summary>
/// Represents a context for validating parameters using validation rules.
/// </summary>
public interface IParameterValidationContext : IExecutableValidation
{
    /// <summary>
    /// Registers a synchronous check; the check runs later, on ExecuteAsync.
    /// </summary>
    IParameterValidationRule RuleFor<T>(T value, Func<T, bool> validationFunc);
}
