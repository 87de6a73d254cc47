/*
 * Position-notes exception fixed to the not-included code. A call with no arguments resolves to
 * the parameterless constructor rather than the optional-argument one.
 */
using System;

namespace CYLATRO.Wawi.Delivery.Contracts.Exceptions.PositionNotes;

public class DeliveryPositionNotesNotIncludedException : DeliveryPositionNotesException
{
    public DeliveryPositionNotesNotIncludedException()
        : base(errorCode: DeliveryPositionNotesException.PositionNotesNotIncluded, innerException: null)
    {
    }

    public DeliveryPositionNotesNotIncludedException(Exception? innerException = null)
        : base(errorCode: DeliveryPositionNotesException.PositionNotesNotIncluded, innerException: innerException)
    {
    }
}
