namespace CYLATRO.WMS.Shipment.Application.Contracts.Exceptions;

/// <summary>
/// Thrown when a shipment operation needs a licence that is not active.
/// </summary>
public sealed class LicensingException : Exception
{
    /// <summary>
    /// Initializes a new instance of the <see cref="LicensingException"/> class.
    /// </summary>
    /// <param name="errorCode">The error code of the missing licence.</param>
    /// <param name="message">The message.</param>
    public LicensingException(string errorCode, string message)
        : base(message)
    {
        ErrorCode = errorCode;
    }

    /// <summary>
    /// Gets the error code of the missing licence.
    /// </summary>
    public string ErrorCode { get; }
}
