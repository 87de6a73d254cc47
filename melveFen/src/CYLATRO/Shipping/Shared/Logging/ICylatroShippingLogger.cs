using System;

namespace CYLATRO.Shipping.Shared.Logging
{
    /// <summary>
    /// Writes the errors of a package's or a return's label into the shipment log.
    /// </summary>
    public interface ICylatroShippingLogger
    {
        void LogMessage(Exception exception, int kVersand);

        void LogRetourenMessage(Exception exception, int kRmRetoure);
    }
}
