/*
 * A disposable validation rule; ThrowOnError returns the rule itself for chaining.
 */
namespace CYLATRO.Wawi.Delivery.Contracts.ParameterValidator;

public interface IParameterValidationRule : IExecutableValidation, IDisposable
{
    IParameterValidationRule ThrowOnError<TEx>();
}
