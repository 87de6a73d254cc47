using System;
using prireTec.classes.solsaTec.Shipping;

namespace CYLATRO.Shipping.Shared.Logging
{
    /// <summary>
    /// Writes messages about a package (kVersand) or a return (kRmRetoure) into the shipment log (Shipping.tShippingMessage).
    /// </summary>
    public class CylatroShippingLogger : ICylatroShippingLogger
    {
        /// <summary>
        /// Logs a message of a shipping response; a timestamp of DateTime.MinValue is logged as now.
        /// </summary>
        public static void LogMessage(int kVersand, string messageContent, string messageShort, DateTime timestamp,
            cylatroShippingmessageBase.CylatroShippingMessageType type, cylatroShippingmessageBase.CylatroShippingMessageSource source,
            string messageCode, string requestId, bool isTranslated)
        {
            new cylatroShippingmessage
            {
                kVersand = kVersand,
                cMessageContent = messageContent,
                cMessageShort = messageShort,
                dZeitstempel = timestamp == DateTime.MinValue ? DateTime.Now : timestamp,
                nMessageType = type,
                nMessageSource = source,
                cMessageCode = messageCode,
                cRequestId = requestId,
                nTranslated = isTranslated ? 1 : 0
            }.Save();
        }

        /// <summary>
        /// Logs a message of the Wawi itself about the package, now.
        /// </summary>
        public static void LogMessage(string messageContent, int kVersand, cylatroShippingmessageBase.CylatroShippingMessageType type)
        {
            LogMessage(messageContent, kVersand, type, cylatroShippingmessageBase.CylatroShippingMessageSource.connector);
        }

        /// <summary>
        /// Logs a message about the package from the given source (a marketplace's service that was told of the shipment), now.
        /// </summary>
        public static void LogMessage(string messageContent, int kVersand, cylatroShippingmessageBase.CylatroShippingMessageType type,
            cylatroShippingmessageBase.CylatroShippingMessageSource source)
        {
            new cylatroShippingmessage
            {
                kVersand = kVersand,
                cMessageContent = messageContent,
                dZeitstempel = DateTime.Now,
                nMessageType = type,
                nMessageSource = source
            }.Save();
        }

        /// <summary>Logs the error as the package's, now.</summary>
        public void LogMessage(Exception exception, int kVersand)
        {
            LogMessage(exception.Message, kVersand, cylatroShippingmessageBase.CylatroShippingMessageType.Error);
        }

        /// <summary>Logs the error as the return's, now.</summary>
        public void LogRetourenMessage(Exception exception, int kRmRetoure)
        {
            new cylatroShippingmessage
            {
                kRmRetoure = kRmRetoure,
                cMessageContent = exception.Message,
                dZeitstempel = DateTime.Now,
                nMessageType = cylatroShippingmessageBase.CylatroShippingMessageType.Error,
                nMessageSource = cylatroShippingmessageBase.CylatroShippingMessageSource.connector
            }.Save();
        }
    }
}
