using System;

namespace CYLATRO.Wawi.Verkaufskanaele.Core.Contracts.ShopBased.Connector.Exceptions;

/// <summary>
/// Exception that is thrown when a connector-assigned tax rate has no stored
/// category mapping to a WaWi-internal tax rate.
/// </summary>
public sealed class ConnectorTaxRateNotMappedException : Exception
{
    /// <summary>
    /// Initializes a new instance of the <see cref="ConnectorTaxRateNotMappedException"/> class.
    /// </summary>
    public ConnectorTaxRateNotMappedException()
    {
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="ConnectorTaxRateNotMappedException"/> class
    /// with a specified error message.
    /// </summary>
    /// <param name="message">The message that describes the error.</param>
    public ConnectorTaxRateNotMappedException(string? message)
        : base(message)
    {
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="ConnectorTaxRateNotMappedException"/> class
    /// with a specified error message and a reference to the inner exception.
    /// </summary>
    /// <param name="message">The message that describes the error.</param>
    /// <param name="innerException">The exception that is the cause of the current exception.</param>
    public ConnectorTaxRateNotMappedException(string? message, Exception? innerException)
        : base(message, innerException)
    {
    }
}
