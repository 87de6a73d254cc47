/*
 * Raised with the not-complete picklist code. The code is fixed, so callers choose only whether to
 * attach an inner exception as the cause.
 */
using System;

namespace CYLATRO.Wawi.Delivery.Contracts.Exceptions.Picklist;

public class DeliveryPicklistsNotCompleteException : DeliveryPicklistException
{
    public DeliveryPicklistsNotCompleteException()
        : base(errorCode: DeliveryPicklistException.PicklistsNotComplete, innerException: null)
    {
    }

    public DeliveryPicklistsNotCompleteException(Exception? innerException = null)
        : base(errorCode: DeliveryPicklistException.PicklistsNotComplete, innerException: innerException)
    {
    }
}
