/*
 * Obsolete general-purpose delivery exception that takes the type first and no error code. Any use
 * of it triggers a compiler warning.
 */
using System;

namespace CYLATRO.Wawi.Delivery.Contracts.Exceptions;

[Obsolete("Use a concrete Delivery-DomainException instead.")]
public class DomainException : DeliveryException
{
    public DomainException(
        DeliveryExceptionType type,
        string text,
        Exception? innerException = null)
        : base(text, string.Empty, type, innerException)
    {
    }
}
