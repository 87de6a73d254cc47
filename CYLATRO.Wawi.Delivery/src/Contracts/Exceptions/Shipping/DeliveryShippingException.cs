/*
 * Shipping error catalog with a public constructor. The constructor takes the error code first and
 * the message second, swaps them into the base's text-then-code order, and always sets the
 * ValidationException type. One code, ShippingKeysMissing, has a dictionary entry.
 */
using System;
using System.Collections.Generic;

namespace CYLATRO.Wawi.Delivery.Contracts.Exceptions.Shipping;

public partial class DeliveryShippingException : DeliveryException
{
    public DeliveryShippingException(string errorCode, string message, Exception? innerException = null)
        : base(message, errorCode, DeliveryExceptionType.ValidationException, innerException)
    {
    }

    public const string ShippingKeysMissing = "SHIPPING_KEYS_MISSING";

    private const string DefaultErrorMessage = "The Shipping/Packages parameter caused an error.";

    public static readonly Dictionary<string, string> ErrorMessages = new Dictionary<string, string>
    {
        { ShippingKeysMissing, "One or more packages are missing a shipping key." },
    };
}
