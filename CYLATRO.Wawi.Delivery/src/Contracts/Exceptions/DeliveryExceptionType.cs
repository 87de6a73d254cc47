namespace CYLATRO.Wawi.Delivery.Contracts.Exceptions;

/// <summary>
/// Defines the types of exceptions that can occur during delivery operations.
/// </summary>
public enum DeliveryExceptionType
{
    /// <summary>
    /// Classifies a failure by its source exception so callers can react without catching concrete
    /// types.
    /// </summary>
    Generic,
    SqlException,
    TimeoutException,
    InvalidOperationException,
    ValidationException,
    Unknown
}
