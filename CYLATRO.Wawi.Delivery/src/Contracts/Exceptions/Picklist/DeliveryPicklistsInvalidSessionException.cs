/*
 * Picklist exception carrying the invalid-session code, optionally wrapping a cause. The second
 * constructor differs from the first only by accepting that inner exception.
 */
using System;

namespace CYLATRO.Wawi.Delivery.Contracts.Exceptions.Picklist;

public class DeliveryPicklistsInvalidSessionException : DeliveryPicklistException
{
    public DeliveryPicklistsInvalidSessionException()
        : base(errorCode: DeliveryPicklistException.PicklistsInvalidSession, innerException: null)
    {
    }

    public DeliveryPicklistsInvalidSessionException(Exception? innerException = null)
        : base(errorCode: DeliveryPicklistException.PicklistsInvalidSession, innerException: innerException)
    {
    }
}
