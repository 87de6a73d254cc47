/*
 * Picklist exception for the invalid-status code. Both constructors hand that code to the base,
 * and the second also forwards an optional inner exception.
 */
using System;

namespace CYLATRO.Wawi.Delivery.Contracts.Exceptions.Picklist;

public class DeliveryPicklistsInvalidStatusException : DeliveryPicklistException
{
    public DeliveryPicklistsInvalidStatusException()
        : base(errorCode: DeliveryPicklistException.PicklistsInvalidStatus, innerException: null)
    {
    }

    public DeliveryPicklistsInvalidStatusException(Exception? innerException = null)
        : base(errorCode: DeliveryPicklistException.PicklistsInvalidStatus, innerException: innerException)
    {
    }
}
