/*
 * Picklist exception fixed to the does-not-exist code. A no-argument call binds to the
 * parameterless constructor, since C# prefers the overload that needs no default values.
 */
using System;

namespace CYLATRO.Wawi.Delivery.Contracts.Exceptions.Picklist;

public class DeliveryPicklistsDoNotExistException : DeliveryPicklistException
{
    public DeliveryPicklistsDoNotExistException()
        : base(errorCode: DeliveryPicklistException.PicklistsDoNotExist, innerException: null)
    {
    }

    public DeliveryPicklistsDoNotExistException(Exception? innerException = null)
        : base(errorCode: DeliveryPicklistException.PicklistsDoNotExist, innerException: innerException)
    {
    }
}
