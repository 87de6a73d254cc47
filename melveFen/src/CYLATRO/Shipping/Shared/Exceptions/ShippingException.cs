using System;

namespace CYLATRO.Shipping.Shared.Exceptions
{
    /// <summary>
    /// A label or shipping document could not be made or printed; the message says why.
    /// </summary>
    public class ShippingException : Exception
    {
        public ShippingException(string message)
            : base(message)
        {
        }
    }
}
