/*
 * Abstract root of the delivery exceptions. It stores an error code and a type, and builds the
 * message as "Type: {type}. Details: {text}." For example, Generic with "x" gives "Type: Generic.
 * Details: x."
 */
using System;

namespace CYLATRO.Wawi.Delivery.Contracts.Exceptions;

public abstract class DeliveryException : Exception
{
    protected DeliveryException(
        string text,
        string errorCode,
        DeliveryExceptionType type = DeliveryExceptionType.Generic,
        Exception? innerException = null)
        : base(message: $"Type: {type}. Details: {text}.", innerException)
    {
        this.ErrorCode = errorCode;
        this.Type = type;
    }

    public DeliveryExceptionType Type { get; }

    public string ErrorCode { get; }
}
