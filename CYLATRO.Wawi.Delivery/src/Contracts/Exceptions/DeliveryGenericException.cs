/*
 * Concrete catch-all delivery exception. By default it carries code "GEN" and the Generic type,
 * and hands its text unchanged to the base.
 */
using System;

namespace CYLATRO.Wawi.Delivery.Contracts.Exceptions;

public class DeliveryGenericException : DeliveryException
{
    public DeliveryGenericException(
        string text,
        string errorCode = "GEN",
        DeliveryExceptionType type = DeliveryExceptionType.Generic,
        Exception? innerException = null)
        : base(text, errorCode, type, innerException)
    {
    }
}
