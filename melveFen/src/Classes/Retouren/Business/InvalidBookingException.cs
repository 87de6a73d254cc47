using System;
using prireTec.classes.Models.Retouren.ValueObjects;

namespace melveFen.Classes.Retouren.Business
{
    /// <summary>
    /// The goods of a return position could not be booked in, after the return itself was written: it carries the return,
    /// so that the caller shows what was written.
    /// </summary>
    public class InvalidBookingException : Exception
    {
        public InvalidBookingException(RetoureId retoureId, string reason)
            : base(reason)
        {
            RetoureId = retoureId;
        }

        public RetoureId RetoureId { get; }
    }
}
