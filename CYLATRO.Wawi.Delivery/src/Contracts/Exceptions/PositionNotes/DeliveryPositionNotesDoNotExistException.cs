/*
 * Position-notes exception bound to the does-not-exist code. It adds no state and passes the code
 * and an optional inner exception to its base constructor.
 */
using System;

namespace CYLATRO.Wawi.Delivery.Contracts.Exceptions.PositionNotes;

public class DeliveryPositionNotesDoNotExistException : DeliveryPositionNotesException
{
    public DeliveryPositionNotesDoNotExistException()
        : base(errorCode: DeliveryPositionNotesException.PositionNotesDoNotExist, innerException: null)
    {
    }

    public DeliveryPositionNotesDoNotExistException(Exception? innerException = null)
        : base(errorCode: DeliveryPositionNotesException.PositionNotesDoNotExist, innerException: innerException)
    {
    }
}
